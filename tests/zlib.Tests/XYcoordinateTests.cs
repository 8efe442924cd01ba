/*
 * Points are added per channel and the chart is rendered. Each point is then looked for by its
 * brush colour within two pixels of where the plot geometry puts it.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace zlib.Tests
{
    /// <summary>
    /// The scatter chart on a 532 x 417 control: a 500 x 400 plot from x 31 and y 1, ten 50 x 40
    /// cells, the origin at (281, 201), positive y upward; a cell is UnitDistanceX / UnitDistanceY
    /// = 1000.
    /// </summary>
    public class XYcoordinateTests
    {
        static XYcoordinate NewChart() => new XYcoordinate { Size = new Size(532, 417) };

        /// <summary>Whether a pixel of the colour lies within two pixels of the point.</summary>
        static bool DrawnNear(Bitmap bmp, Brush brush, int x, int y) =>
            Ui.Count(bmp, ((SolidBrush)brush).Color, new Rectangle(x - 2, y - 2, 5, 5)) > 0;

        [Fact]
        public void PointsOfTwoChannelsAreDrawnAtTheirScaleAndMarked()
        {
            var chart = NewChart();
            // The point is one cell right of the origin: x is 281 + 50 = 331 and y stays 201.
            chart.AddData(0, 1000, 0);
            // The point (-2000, 1000) is two cells left and one up: 281 - 100 = 181 and 201 - 40 =
            // 161.
            chart.AddData(1, new[] { -2000f }.ToList(), new[] { 1000f }.ToList());
            var bmp = Ui.Render(chart);
            Assert.True(DrawnNear(bmp, chart.Chn0Brush, 331, 201));
            Assert.True(DrawnNear(bmp, chart.Chn1Brush, 181, 161));
            Assert.False(DrawnNear(bmp, chart.Chn1Brush, 331, 201));
            Assert.Equal(0, Ui.Count(bmp, Color.Red, new Rectangle(329, 199, 9, 9)));

            // MarkPoint(0, 0) draws red around channel 0's point at (331, 201), where there was
            // none before.
            chart.MarkPoint(0, 0);
            Assert.True(Ui.Count(Ui.Render(chart), Color.Red, new Rectangle(329, 199, 9, 9)) > 4);
        }

        [Fact]
        public void PointsOfChannelOneAloneAreDrawnAtTheirScale()
        {
            var chart = NewChart();
            chart.AddData(1, -200, 100);
            var bmp = Ui.Render(chart);
            // The point (-200, 100) lands at 281 - 10 = 271 and 201 - 4 = 197; (81, 101) is where
            // one pixel per unit would put it.
            Assert.True(DrawnNear(bmp, chart.Chn1Brush, 271, 197));
            Assert.False(DrawnNear(bmp, chart.Chn1Brush, 81, 101));
        }

        [Fact]
        public void SamplesOfAnyChannelAreTakenBeforeChannelZero()
        {
            var chart = NewChart();
            chart.AddaData(1, new[] { 1f, 2f }.ToList(), true);
            // Channel 1's samples are counted even though channel 0 holds none.
            Assert.Equal(2, Ui.Field<int>(chart, "_showPointCount"));
        }

        [Fact]
        public void ShortcutKeysPassThroughTheChartToTheFormsMenu()
        {
            var chart = NewChart();
            var saved = false;
            var menu = new MenuStrip();
            menu.Items.Add(new ToolStripMenuItem("保存", null, (s, e) => saved = true) { ShortcutKeys = Keys.Control | Keys.S });
            var form = new Form { MainMenuStrip = menu };
            form.Controls.Add(menu);
            form.Controls.Add(chart);
            // This is a key-down message for S, sent to the chart's own handle.
            var msg = Message.Create(chart.Handle, 0x100, (IntPtr)Keys.S, IntPtr.Zero);
            // The chart reports the key as handled, and the form's menu item has run.
            Assert.True((bool)Ui.Call(chart, "ProcessCmdKey", msg, Keys.Control | Keys.S));
            Assert.True(saved);
            form.Dispose();
        }

        [Fact]
        public void WheelUpEnlargesTheCellsAndSpreadsThePoints()
        {
            var chart = NewChart();
            chart.AddData(0, 1000, 1000);
            Ui.Render(chart);

            // One notch up at the origin shrinks the grid from 10 to 8 cells, so a cell becomes
            // 500/8 = 62.5 by 400/8 = 50 pixels.
            Ui.Call(chart, "OnMouseWheel", Ui.Mouse(281, 201, 120));
            Assert.Equal(8, chart.GridHorCount);
            Assert.Equal(8, chart.GridVerCount);
            var bmp = Ui.Render(chart);
            // The point (1000, 1000) moves to about 281 + 62.5 ≈ 343 and 201 - 50 = 151, and its
            // old spot (331, 161) is left empty.
            Assert.True(DrawnNear(bmp, chart.Chn0Brush, 343, 151));
            Assert.False(DrawnNear(bmp, chart.Chn0Brush, 331, 161));
        }

        [Fact]
        public void DataIsCopiedOutAndCleared()
        {
            var chart = NewChart();
            chart.AddData(0, 1000, 0);
            // GetXData hands out a copy, so adding to it leaves the chart's data unchanged.
            chart.GetXData(0).Add(5);
            Assert.Equal(new[] { 1000f }, chart.GetXData(0));

            chart.ClearData();
            Assert.Empty(chart.GetXData(0));
            Assert.False(DrawnNear(Ui.Render(chart), chart.Chn0Brush, 331, 201));
        }
    }
}
