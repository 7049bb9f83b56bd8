/*
 * Checks Form2 by its pixels. One test renders the form off screen and samples fixed client points
 * for its painted colours. The other shows the form and drives its private timer handler. Tests
 * run one at a time because they read shared screen pixels.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WindowsApplication1.Tests
{
    public class Form2Tests
    {
        [Fact]
        public void PaintDrawsThePrimitives()
        {
            using (Form2 form = new Form2())
            using (Bitmap shot = Screen.Painted(form))
            {
                // Points are client coordinates in the image from Screen.Painted, and (420, 350)
                // must stay the form's own background.
                Assert.Equal(Color.Black.ToArgb(), shot.GetPixel(385, 70).ToArgb());
                Assert.Equal(Color.Yellow.ToArgb(), shot.GetPixel(60, 215).ToArgb());
                Assert.Equal(Color.Tomato.ToArgb(), shot.GetPixel(300, 215).ToArgb());
                Assert.Equal(form.BackColor.ToArgb(), shot.GetPixel(420, 350).ToArgb());
            }
        }

        [Fact]
        public void TimerFillsTheBlackRectangleThenStartsOver()
        {
            using (Form2 form = new Form2())
            {
                form.Show();
                Point top = form.PointToScreen(new Point(385, 14));
                Point bottom = form.PointToScreen(new Point(385, 125));

                // A tick that grows the bar returns at once, so the window keeps handling input.
                MethodInfo tick = typeof(Form2).GetMethod("timer1_Tick", BindingFlags.Instance | BindingFlags.NonPublic);
                Stopwatch watch = Stopwatch.StartNew();
                // The handler is not public, so reflection calls it with the form as sender.
                tick.Invoke(form, new object[] { form, EventArgs.Empty });
                Assert.True(watch.ElapsedMilliseconds < 100, "a tick blocks the window for " + watch.ElapsedMilliseconds + " ms");

                // The waits must pass in order: the top turns white, then the bottom, then the top
                // is black again after a later tick. Each wait pumps messages so the form can
                // repaint.
                Screen.WaitFor(() => Screen.Pixel(top).ToArgb() == Color.White.ToArgb(), "the bar starts at the top");
                Screen.WaitFor(() => Screen.Pixel(bottom).ToArgb() == Color.White.ToArgb(), "the bar fills the rectangle");
                Screen.WaitFor(() => Screen.Pixel(top).ToArgb() == Color.Black.ToArgb(), "the next tick resets the rectangle");
            }
        }
    }
}
