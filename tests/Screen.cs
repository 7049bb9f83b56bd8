/*
 * Helpers that read pixels either from the live screen or from an off-screen render of a form, and
 * that poll a condition while pumping messages.
 */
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
        public static Bitmap Shot(Point point, Size size)
        {
            Bitmap shot = new Bitmap(size.Width, size.Height);
            using (Graphics g = Graphics.FromImage(shot))
            {
                // Copies in screen coordinates, so it captures whatever window is on top there.
                g.CopyFromScreen(point, Point.Empty, size);
            }
            return shot;
        }

        public static Color Pixel(Point point)
        {
            using (Bitmap shot = Shot(point, new Size(1, 1)))
            {
                return shot.GetPixel(0, 0);
            }
        }

        // The client area of the form as its Paint draws it.
        public static Bitmap Painted(Form form)
        {
            using (Bitmap whole = new Bitmap(form.Width, form.Height))
            {
                form.DrawToBitmap(whole, new Rectangle(0, 0, form.Width, form.Height));
                Point client = form.PointToScreen(Point.Empty);
                // DrawToBitmap renders the whole window with its frame. The client origin minus
                // the window's top-left gives the offset: a window at (100, 100) with client
                // origin (108, 131) yields (8, 31).
                Rectangle area = new Rectangle(new Point(client.X - form.Left, client.Y - form.Top), form.ClientSize);
                return whole.Clone(area, whole.PixelFormat);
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
                // DoEvents lets the forms handle paint and timer messages between checks, and a
                // condition still false after 60 s fails the test.
                Application.DoEvents();
            }
        }
    }
}
