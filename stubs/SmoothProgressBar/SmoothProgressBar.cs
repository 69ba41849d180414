/*
 * Stand-in for the SmoothProgressBar control library: a progress bar that fills smoothly, in its
 * ForeColor, the share of its width that Value takes between Minimum and Maximum.
 */
using System.Drawing;
using System.Windows.Forms;

namespace SmoothProgressBar
{
    public class SmoothProgressBar : Control
    {
        private int minimum = 0;
        private int maximum = 100;
        private int value = 0;

        public SmoothProgressBar()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            ForeColor = Color.Blue;
        }

        public int Minimum
        {
            get { return minimum; }
            set { minimum = value; Invalidate(); }
        }

        public int Maximum
        {
            get { return maximum; }
            set { maximum = value; Invalidate(); }
        }

        public int Value
        {
            get { return value; }
            set { this.value = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (maximum > minimum)
            {
                int width = (int)((long)(value - minimum) * ClientSize.Width / (maximum - minimum));
                using (SolidBrush brush = new SolidBrush(ForeColor))
                {
                    e.Graphics.FillRectangle(brush, 0, 0, width, ClientSize.Height);
                }
            }
            ControlPaint.DrawBorder3D(e.Graphics, ClientRectangle, Border3DStyle.SunkenOuter);
        }
    }
}
