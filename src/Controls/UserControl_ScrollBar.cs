/*
 * Draws a thin vertical scroll thumb and turns dragging and wheel input into a scroll position.
 * Value holds the total content length and CurrentValue the offset into it. Each paint runs
 * CalcLocation, which works out ShowPercent (control height over Value) and the thumb rectangle
 * from those two values. Mouse drag and wheel move CurrentValue in content units, clamp it to
 * 0..Value, repaint and report CurrentValue / Value through zScrollBarChengeEvent. _lastValue is
 * the base that drag offsets and wheel steps are added to, so it is reset on mouse down, on mouse
 * up, after each wheel step and whenever Value is set.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace zlib.Controls
{
    public partial class UserControl_ScrollBar : UserControl_Base
    {
        /// <summary>
        /// Receives the scroll fraction CurrentValue / Value, which the clamping keeps between 0
        /// and 1 when Value is positive.
        /// </summary>
        public Action<float> zScrollBarChengeEvent;
        public int Value
        {
            get{ return _value;}
            // Setting the total length rebases _lastValue on the current offset, so the next wheel
            // step starts from where the thumb is, then repaints so the thumb size is recomputed.
            set{ _value = value; _lastValue = CurrentValue; this.Invalidate(); }
        }
        public int CurrentValue { get; set; } = 0;
        /// <summary>
        /// Ratio of control height to Value, set in CalcLocation; drag and wheel handling divide
        /// pixel distances by it to get content units.
        /// </summary>
        public float ShowPercent { get; set; } = 1f;
        private int _barLenght = 95;

        private bool _isMouseEnter = false;

        private Brush _barBrush;
        private Rectangle _recBar;
        private int _mouseDownLocationY;
        private int _lastValue;//记录上次点击值
        private int _value = 1;
        public bool LockBaseColor { get; set; } = true;

        public UserControl_ScrollBar()
        {
            InitializeComponent();
            this.Width = 10;
            this.Height = 100;
            this.IsRadius = true;
            this.ConerRadius = 10;
            // Width is held at 10 so the 8-pixel bar drawn at x = 1 fits with one pixel to spare
            // on each side.
            this.MaximumSize = new Size(10, 10000);
            this.BackColor = zColorBase.GetHigherColor(zColorBase.BackColor);
            _barBrush = new SolidBrush(zColorBase.GetHigherColor(this.BackColor));

        }

        /// <summary>
        /// With Height 100 and Value 400, ShowPercent is 0.25 and the thumb is 100 * 0.25 - 6 = 19
        /// px tall. CurrentValue 200 puts its top at 100 * 200 / 400 + 3 = 53, and the clamp keeps
        /// the top at most 100 - 19 - 3 = 78 so the thumb stays inside the 3-pixel bottom margin.
        /// </summary>
        private void CalcLocation()
        {
            // Content shorter than the control needs no scrolling, so the offset resets to 0 and
            // the thumb fills the track minus its margins (Height - 6).
            if (this.Value < this.Height)
            {
                this.CurrentValue = 0;
                this.ShowPercent = 1;
            }
            else ShowPercent = (float)this.Height / this.Value;
            int rHeight =(int)(this.Height * ShowPercent -6f);
            // A 15-pixel minimum keeps the thumb grabbable when Value is far larger than Height.
            if (rHeight < 15) rHeight = 15;
            int locationY = (int)((float)(this.Height * this.CurrentValue) / this.Value + 3f);
            if (locationY > this.Height - rHeight - 3) locationY = this.Height - rHeight - 3;
            _recBar = new Rectangle(1, locationY, 8, rHeight);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // With LockBaseColor set, colors are rebuilt from zColorBase on every paint so the bar
            // follows the current base color; the old brush is disposed before it is replaced.
            if (LockBaseColor)
            {
                this.BackColor = zColorBase.GetHigherColor(zColorBase.BackColor);
                _barBrush.Dispose();
                _barBrush = new SolidBrush(zColorBase.GetHigherColor(this.BackColor));
            }
            // The hover brush applies GetHigherColor four times to the background color, so the
            // bar looks different while the pointer is over the control.
            if (_isMouseEnter) { _barBrush.Dispose(); _barBrush = new SolidBrush(zColorBase.GetHigherColor(zColorBase.GetHigherColor(zColorBase.GetHigherColor(zColorBase.GetHigherColor(this.BackColor))))); }
            CalcLocation();
            e.Graphics.FillRectangle(_barBrush, _recBar);
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            _isMouseEnter = true;
            this.Invalidate();
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            _isMouseEnter = false;
            this.Invalidate();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // Anchors the drag: later moves are measured from this Y and added to the offset held
            // at mouse down.
            _mouseDownLocationY = e.Location.Y;
            _lastValue = this.CurrentValue;

        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (MouseButtons == MouseButtons.Left) 
            {
                // Pixel movement is divided by ShowPercent to get content units; for example, a 10
                // px drag with ShowPercent 0.25 moves the offset by 40.
                this.CurrentValue = (int)(_lastValue + (e.Location.Y - _mouseDownLocationY) / ShowPercent);
                if (CurrentValue < 0) CurrentValue = 0;
                if (CurrentValue > this.Value) CurrentValue = this.Value;
                // Any exception thrown by the callback, including one from invoking it while
                // unset, is ignored so the repaint still happens.
                try
                {
                    zScrollBarChengeEvent((float)CurrentValue / this.Value);
                }
                catch 
                {
                }
                this.Invalidate();
            }
            
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            _lastValue = this.CurrentValue;
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            // Positive Delta scrolls up and any other value scrolls down. Each event moves the
            // offset by 10 px worth of thumb (40 units at ShowPercent 0.25), whatever the size of
            // Delta.
            if (e.Delta > 0)
            {
                CurrentValue = (int)(_lastValue - 10f / ShowPercent);
                if (CurrentValue < 0) CurrentValue = 0;
                if (CurrentValue > this.Value) CurrentValue = this.Value;
                this.Invalidate();
            }
            else 
            {
                CurrentValue = (int)(_lastValue + 10f / ShowPercent);
                if (CurrentValue < 0) CurrentValue = 0;
                if (CurrentValue > this.Value) CurrentValue = this.Value;
                this.Invalidate();
            }
            _lastValue = this.CurrentValue;
            try
            {
                zScrollBarChengeEvent((float)CurrentValue / this.Value);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Lets code outside the control feed it wheel events, which run the same step, clamp and
        /// callback as a wheel turned over the bar itself.
        /// </summary>
        public void MouseWheelEvent(MouseEventArgs e)
        {
            OnMouseWheel(e);
        }
    }
}
