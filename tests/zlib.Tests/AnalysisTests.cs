using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using zlib.Forms;
using Xunit;

namespace zlib.Tests
{
    /// <summary>
    /// 计算FFT and 脉冲计数 of Oscilloscope.
    /// </summary>
    public class AnalysisTests
    {
        /// <summary>Amplitude 3 with 4 whole periods in 64 samples, plus an offset of 1.</summary>
        static List<float> Sine() => Enumerable.Range(0, 64).Select(i => (float)(1 + 3 * Math.Sin(2 * Math.PI * 4 * i / 64))).ToList();

        [Fact]
        public void FftGivesTheAmplitudeAtItsBin()
        {
            var data = new Dictionary<int, List<float>> { { 0, Enumerable.Repeat(0f, 10).Concat(Sine()).ToList() }, { 1, new List<float>() } };

            var half = SignalAnalysis.FFT(data, 10, 64, FFTWindow.Rectangular, true);
            Assert.Equal(33, half[0].Count);
            Assert.Equal(1, half[0][0], 3);
            Assert.Equal(3, half[0][4], 3);
            Assert.All(half[0].Where((v, k) => k != 0 && k != 4), v => Assert.Equal(0, v, 3));
            Assert.Empty(half[1]);

            var full = SignalAnalysis.FFT(data, 10, 64, FFTWindow.Rectangular, false);
            Assert.Equal(64, full[0].Count);
            Assert.Equal(3, full[0][4], 3);
            Assert.Equal(3, full[0][60], 3);
        }

        [Fact]
        public void FftMenuOpensAWindowWithTheSpectrum()
        {
            var scope = Ui.NewScope(640);
            scope.AddData(0, Sine(), false);
            Ui.Render(scope);
            Ui.Menu(scope, "计算FFT").PerformClick();

            var form = Application.OpenForms.OfType<Form_Oscilloscope>().Single();
            var spectrum = Ui.Field<Dictionary<int, List<float>>>(form.Controls.OfType<Oscilloscope>().Single(), "_dicFData");
            form.Close();
            Assert.Equal(33, spectrum[0].Count);
            Assert.Equal(4, spectrum[0].IndexOf(spectrum[0].Max()));
            Assert.Equal(3, spectrum[0][4], 3);
        }

        [Fact]
        public void PulseCountCountsRunsAboveTheLine()
        {
            var scope = Ui.NewScope();
            // Three high runs of 10 samples and one of 3, shorter than the 5 points a pulse needs.
            var square = new List<float>();
            foreach (var high in new[] { 10, 3, 10, 10 })
                square.AddRange(Enumerable.Repeat(100f, high).Concat(Enumerable.Repeat(0f, 15)));
            scope.AddData(0, square, false);
            Dictionary<int, int> counts = null;
            Ui.SetField(scope, "_updataThreshold", new UpdataThresholdEventHandler(c => counts = c));
            var item = Ui.Menu(scope, "脉冲计数");

            item.PerformClick();
            var bmp = Ui.Render(scope);
            var plot = Ui.Field<Rectangle>(scope, "_rectDiagram");
            var line = new Rectangle(plot.Left, plot.Top + plot.Height / 2 - 1, plot.Width, 3);
            Assert.True(Ui.Count(bmp, Color.Blue, line) > plot.Width);
            Assert.Equal(3, counts[0]);
            Assert.Equal(0, counts[1]);

            item.PerformClick();
            counts = null;
            Assert.Equal(0, Ui.Count(Ui.Render(scope), Color.Blue, line));
            Assert.Null(counts);
        }
    }
}
