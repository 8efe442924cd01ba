using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace zlib.Forms
{
    /// <summary>
    /// 显示一组数据的示波器窗口
    /// </summary>
    public class Form_Oscilloscope : Form_Base
    {
        private readonly Oscilloscope _scope = new Oscilloscope { Dock = DockStyle.Fill };

        public Form_Oscilloscope()
        {
            this.ClientSize = new Size(800, 500);
            this.Controls.Add(_scope);
        }

        /// <summary>
        /// 打开新窗口，通道 n 显示 data[n]
        /// </summary>
        public static void Show(Dictionary<int, List<float>> data, bool isLive)
        {
            var form = new Form_Oscilloscope();
            foreach (var chn in data.Keys)
                form._scope.AddData(chn, data[chn], isLive);
            form.Show();
        }
    }
}
