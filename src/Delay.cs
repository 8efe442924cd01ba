using System;
using System.Windows.Forms;

namespace zlib
{
    /// <summary>
    /// 延时，等待期间处理窗口消息
    /// </summary>
    public static class Delay
    {
        public static bool Delayms(int ms)
        {
            var now = DateTime.Now;
            do
            {
                Application.DoEvents();
            } while ((DateTime.Now - now).TotalMilliseconds < ms);
            return true;
        }
    }
}
