using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace zlib.Tests
{
    /// <summary>
    /// Test helpers: drive a control the way its window events would, render it and read it back.
    /// </summary>
    static class Ui
    {
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        public static Oscilloscope NewScope(float frequency = 1000)
        {
            File.Delete(Path.Combine(Application.StartupPath, "Allconfig.dat"));
            return new Oscilloscope { Size = new Size(736, 509), Frequency = frequency };
        }

        public static Bitmap Render(Control c)
        {
            var bmp = new Bitmap(c.Width, c.Height);
            c.DrawToBitmap(bmp, new Rectangle(0, 0, c.Width, c.Height));
            return bmp;
        }

        /// <summary>Pixels of one colour inside a rectangle of the picture.</summary>
        public static int Count(Bitmap bmp, Color color, Rectangle r) =>
            Count(bmp, c => c.ToArgb() == color.ToArgb(), r);

        public static int Count(Bitmap bmp, Func<Color, bool> match, Rectangle r)
        {
            int n = 0;
            for (int x = Math.Max(0, r.Left); x < Math.Min(bmp.Width, r.Right); x++)
                for (int y = Math.Max(0, r.Top); y < Math.Min(bmp.Height, r.Bottom); y++)
                    if (match(bmp.GetPixel(x, y))) n++;
            return n;
        }

        /// <summary>Text is drawn smoothed: its pixels are shades of the brush's colour.</summary>
        public static bool Reddish(Color c) => c.R > 100 && c.G < 60 && c.B < 60;

        public static T Field<T>(object o, string name) =>
            (T)o.GetType().GetField(name, Any).GetValue(o);

        public static void SetField(object o, string name, object value) =>
            o.GetType().GetField(name, Any).SetValue(o, value);

        /// <summary>Calls a protected or private method, e.g. OnMouseWheel or a click handler.</summary>
        public static object Call(object o, string name, params object[] args)
        {
            var m = o.GetType().GetMethods(Any).First(x => x.Name == name && x.GetParameters().Length == args.Length);
            return m.Invoke(o, args);
        }

        public static T Find<T>(Control parent, string name) where T : Control =>
            (T)parent.Controls.Find(name, true)[0];

        public static ToolStripMenuItem Menu(Control c, string text) =>
            c.ContextMenuStrip.Items.OfType<ToolStripMenuItem>().First(i => i.Text == text);

        public static MouseEventArgs Mouse(int x, int y, int delta = 0) =>
            new MouseEventArgs(MouseButtons.Left, 1, x, y, delta);

        /// <summary>Pumps window messages for a while, or until the condition holds.</summary>
        public static bool Pump(int ms, Func<bool> until = null)
        {
            var end = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                if (until != null && until()) return true;
                System.Threading.Thread.Sleep(5);
            }
            return until == null;
        }

        /// <summary>
        /// Starts a UI timer that hands every modal window that opens to the answer, so a call
        /// that shows a dialog returns. Dispose the result to stop it.
        /// </summary>
        public static Timer Answer(Action<Form> answer)
        {
            var known = Application.OpenForms.Cast<Form>().ToList();
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                foreach (var f in Application.OpenForms.Cast<Form>().Except(known).ToList())
                    if (f.Modal) answer(f);
            };
            timer.Start();
            return timer;
        }
    }
}
