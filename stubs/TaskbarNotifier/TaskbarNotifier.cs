/*
 * Stand-in for the TaskbarNotifier popup control: a borderless window drawn from a background
 * bitmap, with a title and a content text in their rectangles, that appears in the lower right
 * corner of the screen. Show(title, content, showMs, stayMs, hideMs) fades it in over showMs,
 * keeps it up for stayMs and fades it out over hideMs. A click inside ContentRectangle raises
 * ContentClick while ContentClickable is true.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace CustomUIControls
{
    public class TaskbarNotifier : Form
    {
        private Bitmap background;
        private string titleText = "";
        private string contentText = "";
        private Rectangle titleRectangle;
        private Rectangle contentRectangle;
        private bool contentClickable = true;
        private Timer animation = new Timer();
        private DateTime shownAt;
        private int showMs, stayMs, hideMs;

        public event EventHandler ContentClick;

        public TaskbarNotifier()
        {
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            TopMost = true;
            StartPosition = FormStartPosition.Manual;
            animation.Interval = 20;
            animation.Tick += new EventHandler(Animation_Tick);
        }

        public Rectangle TitleRectangle
        {
            get { return titleRectangle; }
            set { titleRectangle = value; Invalidate(); }
        }

        public Rectangle ContentRectangle
        {
            get { return contentRectangle; }
            set { contentRectangle = value; Invalidate(); }
        }

        public bool ContentClickable
        {
            get { return contentClickable; }
            set { contentClickable = value; }
        }

        /// <summary>
        /// Loads the popup's bitmap and sizes the popup to it; transparentColor marks the parts
        /// of the bitmap that are not part of the popup. A backslash path is read with this
        /// system's separator.
        /// </summary>
        public void SetBackgroundBitmap(string path, Color transparentColor)
        {
            background = (Bitmap)Image.FromFile(path.Replace('\\', Path.DirectorySeparatorChar));
            ClientSize = background.Size;
            BackColor = transparentColor;
            TransparencyKey = transparentColor;
            Invalidate();
        }

        public void Show(string title, string content, int showMs, int stayMs, int hideMs)
        {
            titleText = title;
            contentText = content;
            this.showMs = showMs;
            this.stayMs = stayMs;
            this.hideMs = hideMs;
            Rectangle screen = Screen.PrimaryScreen.WorkingArea;
            Location = new Point(screen.Right - Width, screen.Bottom - Height);
            Opacity = 0;
            shownAt = DateTime.Now;
            Show();
            Invalidate();
            animation.Start();
        }

        private void Animation_Tick(object sender, EventArgs e)
        {
            double elapsed = (DateTime.Now - shownAt).TotalMilliseconds;
            if (elapsed < showMs)
            {
                Opacity = elapsed / showMs;
            }
            else if (elapsed < showMs + stayMs)
            {
                Opacity = 1;
            }
            else if (elapsed < showMs + stayMs + hideMs)
            {
                Opacity = 1 - (elapsed - showMs - stayMs) / hideMs;
            }
            else
            {
                animation.Stop();
                Hide();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (background != null)
            {
                e.Graphics.DrawImage(background, 0, 0, background.Width, background.Height);
            }
            using (Font titleFont = new Font(Font, FontStyle.Bold))
            {
                TextRenderer.DrawText(e.Graphics, titleText, titleFont, titleRectangle, Color.Black, TextFormatFlags.WordBreak);
            }
            TextRenderer.DrawText(e.Graphics, contentText, Font, contentRectangle, Color.Black, TextFormatFlags.WordBreak);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (contentClickable && contentRectangle.Contains(e.Location) && ContentClick != null)
            {
                ContentClick(this, EventArgs.Empty);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                animation.Dispose();
                if (background != null)
                {
                    background.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}
