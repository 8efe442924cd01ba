using System;
using System.Drawing;
using System.Windows.Forms;

namespace zlib.Controls
{
    /// <summary>
    /// 按钮类型
    /// </summary>
    public enum ButtonType
    {
        NormalButton
    }

    /// <summary>
    /// 主题按钮：圆角、边框及全局颜色
    /// </summary>
    public class zButton : Button
    {
        private bool _isRadius;
        private int _conerRadius = 10;

        /// <summary>
        /// 是否圆角
        /// </summary>
        public bool IsRadius
        {
            get { return _isRadius; }
            set { _isRadius = value; this.Region = UserControl_Base.RoundRegion(this, value, _conerRadius); }
        }

        /// <summary>
        /// 圆角半径
        /// </summary>
        public int ConerRadius
        {
            get { return _conerRadius; }
            set { _conerRadius = value; this.Region = UserControl_Base.RoundRegion(this, _isRadius, value); }
        }

        /// <summary>
        /// 是否显示边框
        /// </summary>
        public bool IsShowRect { get; set; }

        /// <summary>
        /// 边框颜色
        /// </summary>
        public Color RectColor { get; set; } = Color.FromArgb(0, 122, 204);

        /// <summary>
        /// 边框宽度
        /// </summary>
        public int RectWidth { get; set; } = 1;

        /// <summary>
        /// 是否使用全局颜色
        /// </summary>
        public bool LockBaseColor { get; set; } = true;

        /// <summary>
        /// 按钮类型
        /// </summary>
        public ButtonType ShowButtonType { get; set; } = ButtonType.NormalButton;

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            this.Region = UserControl_Base.RoundRegion(this, _isRadius, _conerRadius);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (LockBaseColor)
            {
                var back = zColorBase.GetHigherColor(zColorBase.BackColor);
                if (this.BackColor != back) this.BackColor = back;
                if (this.ForeColor != zColorBase.ForeColor) this.ForeColor = zColorBase.ForeColor;
            }
            base.OnPaint(e);
            if (!IsShowRect || RectWidth <= 0) return;
            using (var pen = new Pen(RectColor, RectWidth))
            {
                var rect = new Rectangle(RectWidth / 2, RectWidth / 2, Width - RectWidth, Height - RectWidth);
                if (IsRadius)
                    e.Graphics.DrawPath(pen, UserControl_Base.RoundPath(rect, ConerRadius));
                else
                    e.Graphics.DrawRectangle(pen, rect);
            }
        }
    }
}
