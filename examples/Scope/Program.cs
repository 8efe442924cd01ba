using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using zlib;

namespace Scope
{
    /// <summary>
    /// Shows a text file of samples in an Oscilloscope: one line per sample, up to four numbers
    /// separated by white space, column n on channel n.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            if (args.Length != 1)
            {
                Console.WriteLine("usage: Scope.exe samples.txt");
                return;
            }
            var columns = new List<float>[4];
            for (int n = 0; n < 4; n++)
                columns[n] = new List<float>();
            foreach (var line in File.ReadLines(args[0]))
            {
                var values = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                for (int n = 0; n < values.Length && n < 4; n++)
                    columns[n].Add(float.Parse(values[n], CultureInfo.InvariantCulture));
            }

            Application.EnableVisualStyles();
            var form = new Form { Text = "Scope - " + Path.GetFileName(args[0]), ClientSize = new Size(900, 560) };
            var scope = new Oscilloscope { Dock = DockStyle.Fill };
            form.Controls.Add(scope);
            for (int n = 0; n < 4; n++)
                scope.AddData(n, columns[n], false);
            Application.Run(form);
        }
    }
}
