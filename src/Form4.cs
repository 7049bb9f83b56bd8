/*
 * Shows a form whose background and large caption are painted with brushes tiled from two image
 * files, and adds two drawings made outside Paint. A mouse press stamps an icon, loaded from a
 * file, at the cursor. The button draws labelled gradient-filled rectangles for each
 * LinearGradientMode, plus hatch-filled ellipses. The texture brushes are created once in the
 * constructor and reused by every repaint. The click and mouse drawings are not part of Paint, so
 * the next repaint covers them with the texture background.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace WindowsApplication1
{
    public class Form4 : Form
    {
        public Form4()
        {
            InitializeComponent();
            this.Paint += new PaintEventHandler(Form4_Paint);
            // The image files are opened by relative path, so they resolve against the process's
            // working directory. A missing file makes the Bitmap constructor throw, and the form
            // is not created.
            Image image = new Bitmap("конь.jpg");
            texturedBGroundBrush = new TextureBrush(image);

            Image image2 = new Bitmap("конь2.jpg");
            texturedTextBrush = new TextureBrush(image2);
        }
        private Brush texturedTextBrush;
        private Brush texturedBGroundBrush;
        private IContainer components = null;
        /// <summary>
        /// The icon is loaded from file on every press, and its top-left corner is placed at the
        /// click point.
        /// </summary>
        private void Form4_MouseDown(object sender, MouseEventArgs e)
        {
            Graphics gi = Graphics.FromHwnd(this.Handle);
            
            Icon icon = new Icon("op.ico");
            gi.DrawIcon(icon, e.X, e.Y);
            icon.Dispose();
            gi.Dispose();

        }

        private void button1_Click(object sender, EventArgs e)
        {
            Graphics g = CreateGraphics();
            Rectangle rectangle = new Rectangle(0, 10, 100, 100);
            LinearGradientBrush l = null;
            // Vertical position of the current row. Rows are 80 pixels apart, so the four gradient
            // modes land at y 10, 90, 170 and 250.
            int i = 10;
            Font font = new Font("Times New Roman", 10);
            SolidBrush black = new SolidBrush(Color.Black);
            Array LinearGradientModes = Enum.GetValues(typeof(LinearGradientMode));            
            for (int counter = 0; counter < LinearGradientModes.Length; counter++)
            {
                LinearGradientMode mode = (LinearGradientMode)LinearGradientModes.GetValue(counter);
                // The gradient is defined over the 100×100 rectangle at (0,10), not over the
                // filled area. The rectangle drawn at x 150 therefore shows the part of the tiled
                // pattern that the brush maps to that position.
                l = new LinearGradientBrush(rectangle, Color.Red, Color.Blue, mode);
                g.DrawString(mode.ToString(), font, black, 0, i);
                g.FillRectangle(l, 150, i, 100, 50);
                l.Dispose();
                i += 80;
            }

            int j = 10;
            Array HatchStyles = Enum.GetValues(typeof(HatchStyle));
            // Only the first four values, in the order Enum.GetValues returns them, are drawn, not
            // every hatch style.
            for (int counter = 0; counter < 4; counter++)
            {
                HatchStyle style = (HatchStyle)HatchStyles.GetValue(counter);
                HatchBrush h = new HatchBrush(style, Color.White, Color.Black);
                g.FillEllipse(h, 260, j, 100, 25);
                h.Dispose();
                j += 80;
            }           

            LinearGradientBrush l2 = null;
            int i2 = 10;
            Array LinearGradientModes2 = Enum.GetValues(typeof(LinearGradientMode));
            // The loop bound comes from the first array, which holds the same enum values and so
            // has the same length. This pass repeats the first one with the rectangles moved to x
            // 370 and redraws the labels in place.
            for (int counter = 0; counter < LinearGradientModes.Length; counter++)
            {
                LinearGradientMode mode2 = (LinearGradientMode)LinearGradientModes2.GetValue(counter);
                l2 = new LinearGradientBrush(rectangle, Color.Red, Color.Blue, mode2);
                g.DrawString(mode2.ToString(), font, black, 0, i2);
                g.FillRectangle(l2, 370, i2, 100, 50);
                l2.Dispose();
                i2 += 80;
            }
            font.Dispose();
            black.Dispose();
            g.Dispose();


        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором форм Windows     

        private void InitializeComponent()
        {
            this.button1 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(96, 341);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 0;
            this.button1.Text = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // Form4
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(704, 433);
            this.Controls.Add(this.button1);
            this.Name = "Form4";
            this.Text = "Form4";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.Form4_Paint);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Form4_MouseDown);
            this.ResumeLayout(false);

        }

        private void Form4_Paint(object sender, PaintEventArgs e)
        {
            Graphics graph = e.Graphics;
            Rectangle fillRect = this.ClientRectangle;
            // The texture brush tiles the first image from the origin across the whole client
            // area.
            graph.FillRectangle(this.texturedBGroundBrush, fillRect);
            Font font = new Font("Arial", 60, FontStyle.Italic | FontStyle.Bold);
            // Passing the rectangle lets DrawString wrap the caption within the client area, and
            // the letters are filled with the second image instead of a solid color.
            graph.DrawString("Компьютерная графика",
            font,
            texturedTextBrush, fillRect);
            font.Dispose();
        }
        #endregion

        private Button button1;  
         
    }
  
}
