using System;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;
using MathNet.Numerics.IntegralTransforms;

namespace zlib
{
    /// <summary>
    /// FFT 窗函数
    /// </summary>
    public enum FFTWindow
    {
        /// <summary>
        /// 矩形窗（不加权）
        /// </summary>
        Rectangular
    }

    /// <summary>
    /// 信号分析
    /// </summary>
    public static class SignalAnalysis
    {
        /// <summary>
        /// 各通道 start 起 count 个点的幅度谱；half 为 true 时只取 0 .. count/2
        /// </summary>
        public static Dictionary<int, List<float>> FFT(Dictionary<int, List<float>> data, int start, int count, FFTWindow window, bool half)
        {
            var result = new Dictionary<int, List<float>>();
            foreach (var chn in data.Keys)
            {
                var samples = data[chn].Skip(start).Take(count).Select(v => new Complex(v, 0)).ToArray();
                int n = samples.Length;
                var spectrum = new List<float>();
                if (n > 0)
                {
                    Fourier.Forward(samples, FourierOptions.Matlab);
                    int bins = half ? n / 2 + 1 : n;
                    for (int k = 0; k < bins; k++)
                    {
                        // 单边幅度：直流与奈奎斯特点不乘 2
                        double scale = (k == 0 || 2 * k == n) ? 1.0 / n : 2.0 / n;
                        spectrum.Add((float)(samples[k].Magnitude * scale));
                    }
                }
                result.Add(chn, spectrum);
            }
            return result;
        }
    }
}
