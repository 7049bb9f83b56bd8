/*
 * Draws a fixed set of GDI+ shapes on each repaint and runs a 200 ms timer that animates the black
 * rectangle on the right of the form. The Paint handler draws the static picture, including that
 * black 90×120 rectangle. Each timer tick draws straight to the window, growing a white fill
 * inside the rectangle by 3 pixels. After the fill reaches 117 pixels, the next tick repaints the
 * rectangle black and the cycle restarts. The counter i is the only state the two handlers share.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace WindowsApplication1
{
    public class Form2 : Form
    {
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Current height in pixels of the white fill. It is kept between ticks and steps through
        /// 0, 3, …, 117 before being reset at 120.
        /// </summary>
        int i = 0;
        

        public Form2()
        {
            InitializeComponent();
        }

        private void Form2_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;

            Pen p = new Pen(Color.Black, 2);
            g.DrawEllipse(p, 0, 0, 100, 130);

            Pen p2 = new Pen(Color.Green, 2);
            g.DrawRectangle(p2, 130, 10, 200, 100);
            SolidBrush sb = new SolidBrush(Color.Black);
            g.FillRectangle(sb, 340, 10, 90, 120);

            using (Pen pl = new System.Drawing.Pen(Brushes.Blue, 1)) g.DrawLine(pl,10, 5,200,5);
            
            SolidBrush sb2 = new SolidBrush(Color.Yellow);
            g.FillEllipse(sb2, 10, 150, 100, 130);
            // Arc inside the 30×70 box at (120,150), starting 70 degrees clockwise from the x-axis
            // and sweeping 270 degrees, so a quarter of the ellipse outline stays open.
            using (Pen pa = new System.Drawing.Pen(Color.Indigo, 2)) g.DrawArc(pa, 120, 150,30, 70, 70,270);
            using (Pen pp = new System.Drawing.Pen(Brushes.Brown)) g.DrawPie(pp, 190, 150,80, 80, 100,100);
            SolidBrush sb3 = new SolidBrush(Color.Tomato);
            g.FillPie(sb3, 270, 150, 130, 130, 30, 270);

            // The last point repeats the first; DrawPolygon closes the outline by itself, so the
            // repeat only adds a zero-length edge.
            Point[] curveP1 =
                    {
               new Point(185,150),                   
               new Point(215,100),
               new Point(245,150),
               new Point(215,200),
               new Point(185,150)
            };

            Point[] curveP2 =
            {
               new Point(185,300),
               new Point(215,250),
               new Point(245,300),
               new Point(215,350),
               new Point(185,300)
            };

                using (Pen pg = new System.Drawing.Pen(Color.Lime, 2)) g.DrawPolygon(pg, curveP1);
                SolidBrush s = new SolidBrush(Color.White);
                // FillClosedCurve passes a cardinal spline through these points, so the white
                // shape is a rounded diamond rather than a straight-edged one.
                g.FillClosedCurve(s, curveP2);

            PointF point1 = new PointF(270.0F, 340.0F);
            PointF point2 = new PointF(270.0F, 290.0F);
            PointF point3 = new PointF(310.0F, 380.0F);
            PointF point4 = new PointF(330.0F, 330.0F);

            // Create array of PointF structures.
            PointF[] curvePoints =
            {
               point1,
               point2,
               point3,
               point4
            };
            // Four points make exactly one cubic Bézier. It runs from point1 to point4, and point2
            // and point3 are control points it bends toward but does not pass through.
            using (Pen pb = new System.Drawing.Pen(Color.Salmon, 2)) g.DrawBeziers(pb, curvePoints);
            s.Dispose();
            sb3.Dispose();
            sb2.Dispose();
            sb.Dispose();
            p2.Dispose();
            p.Dispose();
        }

        private void Form2_Load(object sender, EventArgs e)
        {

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

        /// <summary>
        /// Обязательный метод для поддержки конструктора - не изменяйте
        /// содержимое данного метода при помощи редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 200;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // Form2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(444, 373);
            this.Name = "Form2";
            this.Text = "Графические примитивы";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.Form2_Paint);
            this.Load += new System.EventHandler(this.Form2_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Timer timer1;

        private void timer1_Tick(object sender, EventArgs e)
        {
            // This draws on the window surface outside Paint, so a later repaint covers the fill
            // with the solid black rectangle until the following tick redraws it at its current
            // height.
            Graphics g = this.CreateGraphics();
            SolidBrush sb = new SolidBrush(Color.Black);
            SolidBrush sb2 = new SolidBrush(Color.White);

            if (i < 120)
            {
                // The fill is inset by one pixel inside the black rectangle at (340,10,90,120),
                // leaving a black border. For example, with i = 30 it covers y 11 to 40.
                g.FillRectangle(sb2, 341, 11, 88, i);
                i += 3;
            }
            else
            {               
                i = 0;
                // Once i reaches 120, this tick paints the rectangle fully black again, so a full
                // cycle takes 41 ticks, about 8.2 seconds.
                g.FillRectangle(sb, 340, 10, 90, 120);
            }
            sb2.Dispose();
            sb.Dispose();
            g.Dispose();
        }
    }
}
