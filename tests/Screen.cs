using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Xunit.Sdk;

namespace WindowsApplication1.Tests
{
    /// <summary>
    /// Reads pixels back from the screen while the forms handle their messages.
    /// </summary>
    static class Screen
    {
        public static int Pixel(Point point)
        {
            using (Bitmap shot = new Bitmap(1, 1))
            {
                using (Graphics g = Graphics.FromImage(shot))
                {
                    g.CopyFromScreen(point, Point.Empty, shot.Size);
                }
                return shot.GetPixel(0, 0).ToArgb();
            }
        }

        public static void WaitFor(Func<bool> condition, string what)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition())
            {
                if (watch.Elapsed > TimeSpan.FromSeconds(60))
                {
                    throw new XunitException("Timed out: " + what);
                }
                Application.DoEvents();
            }
        }
    }
}
