using System;

namespace zlib
{
    /// <summary>
    /// 授权信息
    /// </summary>
    public class LicenseData
    {
        public string CpuID { get; set; }
        public string DiskID { get; set; }
        /// <summary>
        /// 用户名，未注册时为空
        /// </summary>
        public string UserName { get; set; } = "";
        /// <summary>
        /// 试用天数，大于1000000为已注册
        /// </summary>
        public int TryOutTime { get; set; }
        public DateTime FirstUseTime { get; set; }
        public string LicenseNum { get; set; }
    }
}
