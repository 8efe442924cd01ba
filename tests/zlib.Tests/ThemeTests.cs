/*
 * Three things are checked: the wheel on UserControl_ScrollBar, the colours set by the static
 * zColorBase.Style, and zButton's border and rounded Region. Style is global, so its test restores
 * Dark when done.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using zlib.Controls;
using Xunit;

namespace zlib.Tests
{
    /// <summary>
    /// The scroll bar, the global colour style and the themed button.
    /// </summary>
    public class ThemeTests
    {
        [Fact]
        public void WheelMovesScrollBarByItsStepBetweenZeroAndValue()
        {
            // Value is the upper end. Each notch moves CurrentValue by 10, clamped to 0..25, and a
            // wheel down (negative delta) raises it.
            var bar = new UserControl_ScrollBar { Value = 25 };
            var reported = new List<float>();
            bar.zScrollBarChengeEvent = p => reported.Add(p);

            bar.MouseWheelEvent(new MouseEventArgs(MouseButtons.None, 0, 5, 5, -120));
            Assert.Equal(10, bar.CurrentValue);
            bar.MouseWheelEvent(new MouseEventArgs(MouseButtons.None, 0, 5, 5, -120));
            bar.MouseWheelEvent(new MouseEventArgs(MouseButtons.None, 0, 5, 5, -120));
            Assert.Equal(25, bar.CurrentValue);
            bar.MouseWheelEvent(new MouseEventArgs(MouseButtons.None, 0, 5, 5, 120));
            Assert.Equal(15, bar.CurrentValue);
            bar.MouseWheelEvent(new MouseEventArgs(MouseButtons.None, 0, 5, 5, 120));
            bar.MouseWheelEvent(new MouseEventArgs(MouseButtons.None, 0, 5, 5, 120));
            Assert.Equal(0, bar.CurrentValue);
            // Each report is CurrentValue / Value: 10/25 = 0.4, 20/25 = 0.8, 25/25 = 1, then 0.6,
            // 0.2 and 0.
            Assert.Equal(new[] { 0.4f, 0.8f, 1f, 0.6f, 0.2f, 0f }, reported);
        }

        [Fact]
        public void StyleSetsColoursAndHigherColourFollowsIt()
        {
            var blue = Color.FromArgb(0, 122, 204);
            // In the dark style the colour moves a fifth toward white, so green becomes 122 + 0.2
            // × 133 = 148.6, truncated to 148.
            Assert.Equal(Color.FromArgb(51, 148, 214), zColorBase.GetHigherColor(blue));
            try
            {
                zColorBase.Style = ColorStyle.White;
                Assert.Equal(Color.WhiteSmoke, zColorBase.BackColor);
                Assert.Equal(Color.Black, zColorBase.ForeColor);
                // In the white style the colour moves a fifth toward black, so green becomes 122 ×
                // 0.8 = 97.6, which is 97.
                Assert.Equal(Color.FromArgb(0, 97, 163), zColorBase.GetHigherColor(blue));
            }
            finally
            {
                zColorBase.Style = ColorStyle.Dark;
            }
            Assert.Equal(Color.FromArgb(32, 32, 32), zColorBase.BackColor);
            Assert.Equal(Color.WhiteSmoke, zColorBase.ForeColor);
        }

        [Fact]
        public void ButtonDrawsItsBorderAndRoundsItsCorners()
        {
            var button = new zButton { Size = new Size(91, 32), IsShowRect = true, RectColor = Color.Lime, RectWidth = 1 };
            var bmp = Ui.Render(button);
            // The top edge at mid-width and the left edge at mid-height both carry the one-pixel
            // lime border.
            Assert.Equal(Color.Lime.ToArgb(), bmp.GetPixel(45, 0).ToArgb());
            Assert.Equal(Color.Lime.ToArgb(), bmp.GetPixel(0, 16).ToArgb());
            Assert.Null(button.Region);

            button.IsRadius = true;
            button.ConerRadius = 10;
            Assert.False(button.Region.IsVisible(0, 0));
            Assert.True(button.Region.IsVisible(45, 16));
            // Resizing rebuilds the region, so the new bottom-right corner is cut away.
            button.Size = new Size(120, 40);
            Assert.False(button.Region.IsVisible(119, 39));
            Assert.True(button.Region.IsVisible(110, 20));
        }
    }
}
