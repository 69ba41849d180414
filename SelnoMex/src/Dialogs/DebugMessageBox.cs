/*
 * The message box for long texts: FormR1's keyword help and release notes, the settings dump
 * and FormHW's update notice. The text sits in a read-only box that scrolls, in the given colour,
 * inside MyMessageBox's frame, so it answers the same way: "1" for OK, "2" for Cancel.
 */
using System.Drawing;
using System.Windows.Forms;
using CustomMessageBox;

namespace SelnoMex.Dialogs
{
    public class DebugMessageBox
    {
        public static string ShowBox(string text, int r, int g, int b)
        {
            TextBox body = new TextBox();
            body.Multiline = true;
            body.ReadOnly = true;
            body.ScrollBars = ScrollBars.Vertical;
            body.BackColor = SystemColors.Window;
            body.ForeColor = Color.FromArgb(r, g, b);
            body.Size = new Size(520, 360);
            // The callers break lines with "\n" alone, which a text box shows only as "\r\n".
            body.Text = text.Replace("\r\n", "\n").Replace("\n", "\r\n");
            body.Select(0, 0);

            using (MyMessageBox box = new MyMessageBox("", body))
            {
                return box.ShowAnswer(0);
            }
        }
    }
}
