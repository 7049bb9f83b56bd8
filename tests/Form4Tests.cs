/*
 * Checks Form4 by reading pixels, comparing colours with a tolerance and scanning areas for any
 * pixel that passes a test. Shown displays the form and waits until its background is on screen.
 * Only then does a test press the mouse or click button1 and poll for the expected drawing.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace WindowsApplication1.Tests
{
    public class Form4Tests
    {
        // Colours of the placeholders src/конь.jpg, src/конь2.jpg and src/op.ico.
        static readonly Color Background = Color.FromArgb(224, 224, 224);
        static readonly Color Text = Color.FromArgb(0, 90, 0);
        static readonly Color Icon = Color.FromArgb(255, 128, 0);

        /// <summary>
        /// Every channel must differ by less than 24. Color.FromArgb(230, 230, 230) is near
        /// Background, but Color.White is not, since it is 31 away on each channel.
        /// </summary>
        static bool Near(Color a, Color b)
        {
            return Math.Abs(a.R - b.R) < 24 && Math.Abs(a.G - b.G) < 24 && Math.Abs(a.B - b.B) < 24;
        }

        // Whether each test is passed by some screen pixel in the area of the form.
        static bool Holds(Form form, Rectangle area, params Func<Color, bool>[] tests)
        {
            using (Bitmap shot = Screen.Shot(form.PointToScreen(area.Location), area.Size))
            {
                // A new screenshot is taken on each call, so WaitFor can poll it. Each test may be
                // met by a different pixel.
                return Array.TrueForAll(tests, test => Any(shot, test));
            }
        }

        /// <summary>
        /// Stops at the first pixel the test accepts, and an empty bitmap gives false.
        /// </summary>
        static bool Any(Bitmap shot, Func<Color, bool> test)
        {
            for (int x = 0; x < shot.Width; x++)
            {
                for (int y = 0; y < shot.Height; y++)
                {
                    if (test(shot.GetPixel(x, y)))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        static Form4 Shown()
        {
            Form4 form = new Form4();
            form.Show();
            // Point (690, 420) is expected to show background, so a match means the first paint
            // has reached the screen.
            Point corner = form.PointToScreen(new Point(690, 420));
            Screen.WaitFor(() => Near(Screen.Pixel(corner), Background), "the form is painted");
            return form;
        }

        [Fact]
        public void PaintFillsTexturedBackgroundAndText()
        {
            using (Form4 form = new Form4())
            using (Bitmap shot = Screen.Painted(form))
            using (Bitmap title = shot.Clone(new Rectangle(0, 0, shot.Width, 90), shot.PixelFormat))
            {
                Assert.True(Near(shot.GetPixel(600, 400), Background));
                Assert.True(Any(title, c => Near(c, Text)));
            }
        }

        [Fact]
        public void MouseDownDrawsTheIconAtEachPress()
        {
            using (Form4 form = Shown())
            {
                MethodInfo onMouseDown = typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic);
                foreach (Point press in new[] { new Point(500, 250), new Point(600, 300) })
                {
                    // The icon is checked 16 pixels right of and below the press, and that spot
                    // must show background before the press.
                    Point spot = form.PointToScreen(new Point(press.X + 16, press.Y + 16));
                    Assert.True(Near(Screen.Pixel(spot), Background));
                    // OnMouseDown is protected on Control, so reflection calls it as a single left
                    // click at the press point.
                    onMouseDown.Invoke(form, new object[] { new MouseEventArgs(MouseButtons.Left, 1, press.X, press.Y, 0) });
                    Screen.WaitFor(() => Near(Screen.Pixel(spot), Icon), "the icon at " + press);
                }
            }
        }

        [Fact]
        public void Button1DrawsGradientsAndHatches()
        {
            using (Form4 form = Shown())
            {
                Rectangle[] swatches = { new Rectangle(150, 250, 100, 50), new Rectangle(370, 250, 100, 50) };
                Rectangle ellipse = new Rectangle(285, 250, 50, 25);
                foreach (Rectangle area in swatches)
                {
                    // Both swatch corners must still show background before the click.
                    Assert.True(Near(Screen.Pixel(form.PointToScreen(area.Location)), Background));
                }

                ((Button)form.Controls["button1"]).PerformClick();

                // Each colour needs a lead of more than 60 over both other channels, so a swatch
                // passes only when it holds both red and blue pixels.
                Func<Color, bool> red = c => c.R > c.B + 60 && c.R > c.G + 60;
                Func<Color, bool> blue = c => c.B > c.R + 60 && c.B > c.G + 60;
                foreach (Rectangle area in swatches)
                {
                    Screen.WaitFor(() => Holds(form, area, red, blue), "a swatch at " + area);
                }
                // The ellipse area must hold a near-black pixel and a near-white one, with
                // brightness below 0.1 and above 0.9.
                Screen.WaitFor(() => Holds(form, ellipse, c => c.GetBrightness() < 0.1, c => c.GetBrightness() > 0.9), "a hatch ellipse");
            }
        }
    }
}
