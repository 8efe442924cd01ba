using System.Windows.Forms;

namespace zlib.Forms
{
    /// <summary>
    /// 窗体基类：标题、图标显示及全局颜色
    /// </summary>
    public class Form_Base : Form
    {
        public Form_Base()
        {
            this.BackColor = zColorBase.BackColor;
            this.ForeColor = zColorBase.ForeColor;
        }

        /// <summary>
        /// 是否显示图标
        /// </summary>
        public bool IsShowLogo
        {
            get { return this.ShowIcon; }
            set { this.ShowIcon = value; }
        }

        /// <summary>
        /// 标题
        /// </summary>
        public string TitleText
        {
            get { return this.Text; }
            set { this.Text = value; }
        }
    }
}
