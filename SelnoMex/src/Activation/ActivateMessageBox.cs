/*
 * The activation dialog, in MyMessageBox's frame. Mode 0 asks the user's name, company and email
 * address; mode 1 asks for the activation code the user was sent. The prompt is shown in the
 * given colour above the fields. ShowBox returns { "1" for OK or "2" for Cancel, name, company,
 * email, code typed in }, with "" for the fields the mode does not ask. The expected code the
 * caller hands over is never shown or filled in: FormHW checks what the user types against it.
 */
using System.Drawing;
using System.Windows.Forms;
using CustomMessageBox;

namespace SelnoMex.Activation
{
    public class ActivateMessageBox
    {
        private const int LABEL_WIDTH = 110;
        private const int FIELD_WIDTH = 240;
        private const int ROW_HEIGHT = 28;

        public static string[] ShowBox(int mode, string prompt, string code, int r, int g, int b)
        {
            Panel body = new Panel();
            Label promptLabel = new Label();
            promptLabel.Text = prompt;
            promptLabel.ForeColor = Color.FromArgb(r, g, b);
            promptLabel.Bounds = new Rectangle(0, 0, LABEL_WIDTH + FIELD_WIDTH, ROW_HEIGHT);
            body.Controls.Add(promptLabel);

            TextBox name = new TextBox();
            TextBox company = new TextBox();
            TextBox email = new TextBox();
            TextBox activationCode = new TextBox();
            int top = ROW_HEIGHT;
            if (mode == 0)
            {
                top = AddField(body, "Name:", name, top);
                top = AddField(body, "Company:", company, top);
                top = AddField(body, "Email:", email, top);
            }
            else
            {
                top = AddField(body, "Activation Code:", activationCode, top);
            }
            body.Size = new Size(LABEL_WIDTH + FIELD_WIDTH, top);

            using (MyMessageBox box = new MyMessageBox("Activation", body))
            {
                string answer = box.ShowAnswer(0);
                return new string[] { answer, name.Text, company.Text, email.Text, activationCode.Text };
            }
        }

        /// <summary>
        /// Adds a captioned field at top and returns the top of the next row.
        /// </summary>
        private static int AddField(Panel body, string caption, TextBox field, int top)
        {
            Label label = new Label();
            label.Text = caption;
            label.Bounds = new Rectangle(0, top + 3, LABEL_WIDTH, ROW_HEIGHT - 3);
            field.Bounds = new Rectangle(LABEL_WIDTH, top, FIELD_WIDTH, ROW_HEIGHT);
            body.Controls.Add(label);
            body.Controls.Add(field);
            return top + ROW_HEIGHT;
        }
    }
}
