/*
 * Holds one process-wide colour scheme in static properties for other controls to read. Setting
 * Style overwrites the line, background and foreground colours with that style's preset. The
 * highlight, warning and error colours are left alone. GetHigherColor derives an emphasis colour
 * from any input: in the Dark style it moves the colour toward white, and in the White style
 * toward black.
 */
using System.Drawing;

namespace zlib
{
    /// <summary>
    /// 全局控件基础颜色
    /// </summary>
    public static class zColorBase
    {
        /// <summary>
        /// 全局颜色（独立风格），当您取到Style后，不需要独立配置界面颜色！
        /// </summary>
        /// <example>
        /// <code>
        /// zControl.zButton Button置色为 BaseLineColor  BackColor = ColorBase.BaseLineColor；
        /// zControl.zLabel1 置色为高亮白  ForeColor = zColorBase.FoolColor；
        /// </code>
        /// </example>
        public static ColorStyle Style
        {
            get { return _style; }
            set
            {
                _style = value;
                // A value other than Dark or White is stored, but no colour changes.
                switch (value)
                {
                    case ColorStyle.Dark:
                        _baseLineColor = Color.FromArgb(0, 122, 204);
                        _baseBackColor = Color.FromArgb(32, 32, 32);
                        ForeColor = Color.WhiteSmoke;
                        break;
                    case ColorStyle.White:
                        _baseLineColor = Color.FromArgb(0, 122, 204);
                        _baseBackColor = Color.WhiteSmoke;
                        ForeColor = Color.Black;
                        break;
                }
            }
        }

        /// <summary>
        /// 获取 或设置控件上的线条颜色
        /// </summary>
        public static Color BaseLineColor
        {
            get { return _baseLineColor; }
            set { _baseLineColor = value; }
        }

        /// <summary>
        /// 获取或设置背景色
        /// </summary>
        public static Color BackColor
        {
            get { return _baseBackColor; }
            set { _baseBackColor = value; }
        }

        /// <summary>
        /// 获取或设置 BaseHighLightColor 颜色
        /// </summary>
        public static Color BaseHighLightColor
        {
            get { return _baseHighLightColor; }
            set { _baseHighLightColor = value; }
        }

        /// <summary>
        /// 获取或设置前景色
        /// </summary>
        public static Color ForeColor { get; set; } = Color.WhiteSmoke;

        /// <summary>
        /// Warning颜色
        /// </summary>
        public static Color WarningColor { get; set; } = Color.DarkOrange;

        /// <summary>
        /// Error颜色
        /// </summary>
        public static Color ErrorColor { get; set; } = Color.Red;

        /// <summary>
        /// The starting values equal the Dark preset, and Style starts as Dark, so the getters
        /// return Dark colours before Style is ever set.
        /// </summary>
        private static Color _baseLineColor = Color.FromArgb(0, 122, 204);

        private static Color _baseBackColor = Color.FromArgb(32, 32, 32);
        private static Color _baseHighLightColor = Color.FromArgb(0, 122, 204);
        private static ColorStyle _style = ColorStyle.Dark;

        /// <summary>
        /// 获取更衣大的颜色...类似于渐变的颜色，/// 如：背景色是蓝色 BaseLineColor 则本颜色：更粉更亮的蓝色
        /// </summary>
        /// <param name="c">样色</param>
        /// <returns></returns>
        public static Color GetHigherColor(Color c)
        {
            var alpha = 0.2f;
            int r = 0, g = 0, b = 0;
            switch (_style)
            {
                case ColorStyle.Dark:
                    alpha = 0.2f;
                    // Blends 20% toward white. For example, (0, 122, 204) gives (51, 148, 214)
                    // after truncation.
                    r = (int) ((1 - alpha) * c.R + alpha * 255);
                    g = (int) ((1 - alpha) * c.G + alpha * 255);
                    b = (int) ((1 - alpha) * c.B + alpha * 255);
                    return Color.FromArgb(r, g, b);
                case ColorStyle.White:
                    alpha = 0.2f;
                    // Scales each channel by 0.8 toward black. For example, WhiteSmoke (245, 245,
                    // 245) becomes (196, 196, 196). The result is always opaque, whatever the
                    // input's alpha.
                    r = (int) ((1 - alpha) * c.R);
                    g = (int) ((1 - alpha) * c.G);
                    b = (int) ((1 - alpha) * c.B);
                    return Color.FromArgb(r, g, b);
                default:
                    // Reached only if _style holds some other value; the result is then plain
                    // black.
                    return Color.Black;
            }
        }
    }
}
