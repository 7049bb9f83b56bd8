using System;
using System.Drawing;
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
            using (Bitmap shot = new Bitmap(form.Width, form.Height))
            {
                form.DrawToBitmap(shot, new Rectangle(0, 0, form.Width, form.Height));
                Point client = form.PointToScreen(Point.Empty);
                Point offset = new Point(client.X - form.Left, client.Y - form.Top);
                Func<int, int, Color> at = (x, y) => shot.GetPixel(offset.X + x, offset.Y + y);

                Assert.Equal(Color.Black.ToArgb(), at(385, 70).ToArgb());
                Assert.Equal(Color.Yellow.ToArgb(), at(60, 215).ToArgb());
                Assert.Equal(Color.Tomato.ToArgb(), at(300, 215).ToArgb());
                Assert.Equal(form.BackColor.ToArgb(), at(420, 350).ToArgb());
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

                Screen.WaitFor(() => Screen.Pixel(top) == Color.White.ToArgb(), "the bar starts at the top");
                Screen.WaitFor(() => Screen.Pixel(bottom) == Color.White.ToArgb(), "the bar fills the rectangle");
                Screen.WaitFor(() => Screen.Pixel(top) == Color.Black.ToArgb(), "the next tick resets the rectangle");
            }
        }
    }
}
