/*
 * Paints the progress bar itself: the themed track, a chunk fill whose width is Value/Maximum of
 * the inner area, and a centred whole-number percentage.
 */
using System.Drawing;
using System.Windows.Forms;

namespace QuataRen
{
    public class MyProgressBar : ProgressBar
    {
        public MyProgressBar()
        {
            // UserPaint sends painting to OnPaint, and AllPaintingInWmPaint skips the separate
            // background erase.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            Rectangle rec = this.ClientRectangle;
            Graphics g = e.Graphics;
            ProgressBarRenderer.DrawHorizontalBar(g, rec);
            rec.Inflate(-3, -3);
            if (this.Value > 0)
            {
                // The width is truncated toward zero; with Value 30, Maximum 120 and a 200-pixel
                // inner width, the fill is 50 pixels.
                Rectangle clip = new Rectangle(rec.X, rec.Y, (int)((float)this.Value / this.Maximum * rec.Width), rec.Height);
                ProgressBarRenderer.DrawHorizontalChunks(g, clip);
            }

            string percentText = ((int)((float)this.Value / this.Maximum * 100)).ToString() + "%";
            using (var myfont = new Font(FontFamily.GenericSerif, 13))
            {
                SizeF fontSize = g.MeasureString(percentText, myfont);
                PointF textPoint = new PointF(rec.Width / 2 - fontSize.Width / 2, rec.Height / 2 - fontSize.Height / 2 + 5);
                g.DrawString(percentText, myfont, Brushes.Black, textPoint);
            }
        }
    }
}
