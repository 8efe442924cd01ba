/*
 * Each test builds an Oscilloscope, feeds it samples through AddData, then drives it as window
 * events would. Its buttons, menu items and mouse and key handlers are called through the Ui
 * reflection helpers. Results are read from rendered pixels inside the plot rectangle, which the
 * control stores only when it paints, so a test renders before it reads that rectangle. Parallel
 * runs are off for the whole assembly because tests share the settings file beside the executable
 * and static state such as UnPack's buffer and zColorBase's style.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace zlib.Tests
{
    /// <summary>
    /// The display and menu jobs of Oscilloscope, driven as the example joins it; 1000 Hz at
    /// 10 ms/div is 100 samples a screen.
    /// </summary>
    public class OscilloscopeTests
    {
        /// <summary>The plot area as the last paint laid it out.</summary>
        static Rectangle Plot(Oscilloscope scope) => Ui.Field<Rectangle>(scope, "_rectDiagram");

        /// <summary>
        /// Values run from 0 to 49 and then wrap, so Ramp(100) is two rising teeth of small
        /// non-negative numbers.
        /// </summary>
        static List<float> Ramp(int n) => Enumerable.Range(0, n).Select(i => (float)(i % 50)).ToList();

        [Fact]
        public void AddDataDrawsTraceInChannelColourUntilChannelIsOff()
        {
            var scope = Ui.NewScope();
            scope.AddData(0, Ramp(100), false);
            // Render is evaluated before Plot in the argument list, so the rectangle comes from
            // that same paint; more than 100 red pixels means a trace runs across the 100 samples.
            Assert.True(Ui.Count(Ui.Render(scope), Color.Red, Plot(scope)) > 100);

            // The channel button switches channel 0 off on mouse down, so no click event has to be
            // sent.
            Ui.Call(Ui.Find<Button>(scope, "btn_ch0"), "OnMouseDown", Ui.Mouse(5, 5));
            Assert.Equal(0, Ui.Count(Ui.Render(scope), Color.Red, Plot(scope)));
        }

        [Fact]
        public void SettingsAreSavedAndReadBackByTheNextControl()
        {
            var scope = Ui.NewScope();
            Ui.Call(scope, "btn_auto_0_Click", null, null);
            Ui.Find<TextBox>(scope, "tb_volscale_0").Text = "50";
            Ui.Find<TextBox>(scope, "tb_position_0").Text = "7";
            Ui.Call(Ui.Find<Button>(scope, "btn_ch1"), "OnMouseDown", Ui.Mouse(5, 5));

            // This control is built without NewScope, so the settings file is kept and the control
            // starts from what the first one wrote.
            var next = new Oscilloscope();
            Assert.Equal("50", Ui.Find<TextBox>(next, "tb_volscale_0").Text);
            Assert.Equal("7", Ui.Find<TextBox>(next, "tb_position_0").Text);
            Assert.Equal("OFF", Ui.Find<Button>(next, "btn_ch1").Text);
            Assert.Equal("ON", Ui.Find<Button>(next, "btn_ch0").Text);
        }

        [Fact]
        public void SettingsThatCannotBeWrittenLeaveTheControlWorking()
        {
            // A directory under the settings file's name makes any write to that path fail.
            var blocked = Path.Combine(Application.StartupPath, "Allconfig.dat");
            File.Delete(blocked);
            Directory.CreateDirectory(blocked);
            try
            {
                var scope = new Oscilloscope();
                Ui.Call(scope, "btn_auto_0_Click", null, null);
            }
            finally
            {
                // Removing the directory matters because NewScope clears the path with
                // File.Delete, which throws on a directory.
                Directory.Delete(blocked);
            }
        }

        [Fact]
        public void ClearLeavesNoTraceAndNoData()
        {
            var scope = Ui.NewScope();
            scope.AddData(0, Ramp(100), false);
            Ui.Menu(scope, "清除数据").PerformClick();
            Assert.Equal(0, Ui.Count(Ui.Render(scope), Color.Red, Plot(scope)));
            // Every channel's buffer must be empty, not only channel 0's.
            Assert.All(Ui.Field<Dictionary<int, List<float>>>(scope, "_dicFData").Values, d => Assert.Empty(d));
        }

        [Fact]
        public void SeparateDisplayKeepsChannelOneInItsQuarter()
        {
            var scope = Ui.NewScope();
            var sine = Enumerable.Range(0, 100).Select(i => (float)(100 * Math.Sin(i * 0.3))).ToList();
            scope.AddData(0, sine, false);
            scope.AddData(1, sine, false);
            var item = Ui.Menu(scope, "混合显示");

            // The item's text names the mode a click selects; after this click the display is
            // mixed and the item offers separate display.
            item.PerformClick();
            Assert.Equal("独立显示", item.Text);
            var mixed = BlueRows(scope);
            var quarter = Plot(scope).Height / 4;
            Assert.True(mixed.Min() < quarter && mixed.Max() > 2 * quarter);

            item.PerformClick();
            var separate = BlueRows(scope);
            // In separate display the blue trace stays inside the band from one to two quarters of
            // the plot height, with one extra row allowed at the bottom.
            Assert.True(separate.Min() >= quarter && separate.Max() <= 2 * quarter + 1);
        }

        static List<int> BlueRows(Oscilloscope scope)
        {
            var bmp = Ui.Render(scope);
            var plot = Plot(scope);
            return Enumerable.Range(plot.Top, plot.Height).Where(y => Ui.Count(bmp, Color.Blue, new Rectangle(plot.Left, y, plot.Width, 1)) > 0).ToList();
        }

        [Fact]
        public void ExportWritesHeaderAndValuesOfEachShownChannel()
        {
            var scope = Ui.NewScope();
            scope.AddData(0, new List<float> { 1.5f, 2.5f }, false);
            scope.AddData(1, new List<float> { -3f, 4f }, false);
            Ui.Call(Ui.Find<Button>(scope, "btn_ch2"), "OnMouseDown", Ui.Mouse(5, 5));
            Ui.Call(Ui.Find<Button>(scope, "btn_ch3"), "OnMouseDown", Ui.Mouse(5, 5));
            var file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".txt");

            // The export opens a modal dialog. The timer callback types the file name into the
            // form whose combo box holds a name starting with N0_ and presses Save. It closes any
            // other modal form so the call can return.
            using (Ui.Answer(f =>
            {
                var name = f.Controls.OfType<ComboBox>().FirstOrDefault(c => c.Text.StartsWith("N0_"));
                if (name == null) { f.Close(); return; }
                name.Text = file;
                f.Controls.OfType<Button>().First(b => b.Text == "Save").PerformClick();
            }))
                Ui.Menu(scope, "导出数据").PerformClick();

            Assert.Equal(new[]
            {
                "通道：0, 采样率：1000Hz , 点数：2", "1.500000000", "2.500000000",
                "通道：1, 采样率：1000Hz , 点数：2", "-3.000000000", "4.000000000"
            }, File.ReadAllLines(file));
            File.Delete(file);
        }

        [Fact]
        public void ReadoutFollowsClickAndArrowKey()
        {
            var scope = Ui.NewScope();
            // There are forty samples of 10 and then sixty of 90, so the value changes between
            // samples 39 and 40.
            scope.AddData(0, Enumerable.Range(0, 100).Select(i => (float)(i < 40 ? 10 : 90)).ToList(), false);
            Ui.Render(scope);
            Ui.Menu(scope, "读数").PerformClick();
            Assert.Equal("取消读数", Ui.Menu(scope, "取消读数").Text);

            // A click on sample 39 (value 10); the arrow moves to sample 40 (value 90).
            var plot = Plot(scope);
            // The step is pixels per sample, because one screen holds 100 samples; the +1 puts the
            // click just right of sample 39's column.
            var step = plot.Width / 100f;
            Ui.Call(scope, "OnMouseClick", Ui.Mouse((int)(39 * step + 1), 300));
            var before = Ui.Render(scope);
            Ui.Call(scope, "ProcessCmdKey", new Message(), Keys.Right);
            var after = Ui.Render(scope);

            int Cursor(Bitmap b) => Enumerable.Range(plot.Left, plot.Width).First(x => Ui.Count(b, Color.White, new Rectangle(x, 60, 1, 200)) > 50);
            Assert.InRange(Cursor(before), 39 * step, 39 * step + 2);
            Assert.InRange(Cursor(after), 40 * step, 40 * step + 2);
            var text = new Rectangle(1, 1, 130, 12);
            Assert.True(Ui.Count(before, Ui.Reddish, text) > 20);
            Assert.NotEqual(Text(before, text), Text(after, text));
        }

        /// <summary>
        /// Flattens the rectangle column by column into 1 for each reddish pixel and 0 otherwise,
        /// so two renders give equal strings only when their text pixels match.
        /// </summary>
        static string Text(Bitmap b, Rectangle r) =>
            string.Concat(Enumerable.Range(r.Left, r.Width).SelectMany(x => Enumerable.Range(r.Top, r.Height).Select(y => Ui.Reddish(b.GetPixel(x, y)) ? '1' : '0')));

        [Fact]
        public void HidingThePanelWidensThePlot()
        {
            var scope = Ui.NewScope();
            Ui.Render(scope);
            Assert.True(Plot(scope).Right < scope.Width - 150);

            Ui.Menu(scope, "隐藏控制面板").PerformClick();
            var bmp = Ui.Render(scope);
            // With the panel hidden, the plot reaches the last column and the place the panel held
            // is painted black.
            Assert.Equal(scope.Width - 1, Plot(scope).Right);
            Assert.Equal(1, Ui.Count(bmp, Color.Black, new Rectangle(scope.Width - 10, 200, 1, 1)));

            Ui.Menu(scope, "显示控制面板").PerformClick();
            Ui.Render(scope);
            Assert.True(Plot(scope).Right < scope.Width - 150);
        }

        [Fact]
        public void WheelZoomsAndDragScrolls()
        {
            var scope = Ui.NewScope();
            scope.AddData(0, Ramp(1000), false);
            Ui.Render(scope);
            Assert.Equal(101, Ui.Field<int>(scope, "_showPointCount"));

            Ui.Call(scope, "OnMouseWheel", Ui.Mouse(Plot(scope).Width / 2, 200, 120));
            Ui.Render(scope);
            // One wheel notch up at the middle halves the time scale from 10 to 5, so 51 points
            // show instead of 101.
            Assert.Equal(5f, scope.TimeScale);
            Assert.Equal(51, Ui.Field<int>(scope, "_showPointCount"));

            var start = Ui.Field<int>(scope, "_refreshIndex");
            var step = Plot(scope).Width / 50f;
            Ui.Call(scope, "OnMouseDown", Ui.Mouse(300, 200));
            Ui.Call(scope, "OnMouseMove", Ui.Mouse(300 + (int)(5.5 * step), 200));
            // Dragging right by 5.5 samples moves the start only 5 samples earlier, because whole
            // samples count and the fraction is dropped.
            Assert.Equal(start - 5, Ui.Field<int>(scope, "_refreshIndex"));
        }
    }
}
