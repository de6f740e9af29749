using System;
using System.Diagnostics;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// The forms of every test share Mono's one X connection: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WindowSnap.Tests
{
    /// <summary>
    /// Runs the Windows Forms message loop, gives real X input and reads the screen back for the tests.
    /// </summary>
    static class Ui
    {
        public static void Pump(Func<bool> done, int milliseconds = 3000)
        {
            Stopwatch watch = Stopwatch.StartNew();
            do
            {
                Application.DoEvents();
                Thread.Sleep(10);
            } while (!done() && watch.ElapsedMilliseconds < milliseconds);
        }

        public static void Pump()
        {
            Pump(() => false, 500);
        }

        public static void Show(Form form, Rectangle bounds)
        {
            form.StartPosition = FormStartPosition.Manual;
            form.Bounds = bounds;
            form.Show();
            Pump(() => false, 800);
        }

        /// <summary>Real pointer input through the X server, as a user gives it.</summary>
        public static void XDoTool(string arguments)
        {
            using (Process process = Process.Start(new ProcessStartInfo("xdotool", arguments) { UseShellExecute = false }))
            {
                process.WaitForExit();
            }
            Pump();
        }

        /// <summary>The 0xRRGGBB colour of a screen pixel.</summary>
        public static int Pixel(int x, int y)
        {
            using (Bitmap bitmap = new Bitmap(1, 1))
            {
                using (System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(bitmap))
                {
                    graphics.CopyFromScreen(x, y, 0, 0, new Size(1, 1));
                }
                return bitmap.GetPixel(0, 0).ToArgb() & 0xFFFFFF;
            }
        }
    }
}
