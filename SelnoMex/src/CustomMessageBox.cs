/*
 * The program's small modal message box: the text, in the given colour on a black panel like the
 * settings window's LED labels, above OK and Cancel. ShowBox returns "1" for OK and "2" for
 * Cancel or a box closed from its title bar. The overloads with a leading number close by
 * themselves that many seconds after the box appears and then return "1". Callers show it from
 * the UI thread and from worker threads they join later, so each box runs its own modal loop on
 * the thread that calls ShowBox. DebugMessageBox and ActivateMessageBox put their own contents in
 * the same frame.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CustomMessageBox
{
    public class MyMessageBox : Form
    {
        private const int MARGIN = 12;
        private const int TEXT_WIDTH = 380;

        private Timer closeTimer;
        private int closeSeconds;

        /// <summary>
        /// Places body at the top of the box and OK and Cancel below it, right-aligned; the box
        /// takes the body's size.
        /// </summary>
        internal MyMessageBox(string title, Control body)
        {
            Button ok = new Button();
            Button cancel = new Button();
            ok.Text = "OK";
            ok.DialogResult = DialogResult.OK;
            cancel.Text = "Cancel";
            cancel.DialogResult = DialogResult.Cancel;

            int width = Math.Max(body.Width, 2 * ok.Width + MARGIN);
            body.Location = new Point(MARGIN, MARGIN);
            int buttonTop = body.Bottom + MARGIN;
            cancel.Location = new Point(MARGIN + width - cancel.Width, buttonTop);
            ok.Location = new Point(cancel.Left - MARGIN / 2 - ok.Width, buttonTop);

            Text = title;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            TopMost = true;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(width + 2 * MARGIN, buttonTop + ok.Height + MARGIN);
            Controls.Add(body);
            Controls.Add(ok);
            Controls.Add(cancel);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        /// <summary>
        /// Shows the box modally on the calling thread and returns "1" for OK, "2" otherwise.
        /// A positive seconds closes it as OK that long after it appears. The caller disposes
        /// the box once it has read what it needs from the body.
        /// </summary>
        internal string ShowAnswer(int seconds)
        {
            closeSeconds = seconds;
            // A box shown while a click moves the focus (a text box's Leave check) takes that
            // click's button-up. Mono then leaves the mouse captured by the clicked control, so the
            // next click would go there; let go of it once that click is handled. The focused form
            // is looked up because Mono's Form.ActiveForm is null without a window manager.
            Control clicked = null;
            foreach (Form form in Application.OpenForms)
            {
                if (form.ContainsFocus)
                {
                    clicked = form.ActiveControl;
                }
            }
            string answer = ShowDialog() == DialogResult.OK ? "1" : "2";
            if (clicked != null && clicked.IsHandleCreated)
            {
                clicked.BeginInvoke((MethodInvoker)delegate { clicked.Capture = false; });
            }
            return answer;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && closeTimer != null)
            {
                closeTimer.Dispose();
            }
            base.Dispose(disposing);
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            if (closeSeconds > 0)
            {
                closeTimer = new Timer();
                closeTimer.Interval = closeSeconds * 1000;
                closeTimer.Tick += new EventHandler(CloseTimer_Tick);
                closeTimer.Start();
            }
        }

        private void CloseTimer_Tick(object sender, EventArgs e)
        {
            closeTimer.Stop();
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// The message panel: black, with the text centred in the given colour and wrapped to
        /// TEXT_WIDTH; a positive width or height makes the panel at least that size.
        /// </summary>
        private static Label MessageLabel(string text, Color colour, int width, int height)
        {
            Label label = new Label();
            label.Text = text;
            label.ForeColor = colour;
            label.BackColor = Color.Black;
            label.TextAlign = ContentAlignment.MiddleCenter;
            Size textSize = TextRenderer.MeasureText(text, label.Font, new Size(TEXT_WIDTH, 0), TextFormatFlags.WordBreak);
            label.Size = new Size(Math.Max(textSize.Width + 2 * MARGIN, width), Math.Max(textSize.Height + 2 * MARGIN, height));
            return label;
        }

        private static string Show(int seconds, string text, string title, Color colour, int width, int height)
        {
            using (MyMessageBox box = new MyMessageBox(title, MessageLabel(text, colour, width, height)))
            {
                return box.ShowAnswer(seconds);
            }
        }

        /// <summary>
        /// Closes by itself after seconds; r, g, b is the colour of the text.
        /// </summary>
        public static string ShowBox(int seconds, string text, int r, int g, int b)
        {
            return Show(seconds, text, "", Color.FromArgb(r, g, b), 0, 0);
        }

        public static string ShowBox(string text, int r, int g, int b)
        {
            return Show(0, text, "", Color.FromArgb(r, g, b), 0, 0);
        }

        /// <summary>
        /// White text under the given title; width and height are the least size of the message
        /// panel in pixels, 0 leaving it to the text.
        /// </summary>
        public static string ShowBox(string text, string title, int width, int height)
        {
            return Show(0, text, title, Color.White, width, height);
        }

        public static string ShowBox(int seconds, string text, string title, int width, int height)
        {
            return Show(seconds, text, title, Color.White, width, height);
        }
    }
}
