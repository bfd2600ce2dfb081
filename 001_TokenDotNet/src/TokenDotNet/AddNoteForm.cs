/*
 * Modal dialog for typing a note: the user writes in a multiline box and then cancels or confirms.
 * On confirm, the text is stored in UserInput so the caller can read it after ShowDialog returns
 * OK. Each button's DialogResult closes the dialog, so no explicit Close call is needed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TokenDotNet
{
    public class AddNoteForm : Form
    {
        public string UserInput { get; private set; }

        public AddNoteForm()
        {
            TextBox inputTextBox = new TextBox()
            {
                Location = new Point(20, 20),
                Width = 260,
                Height = 260,
                Multiline = true,
                ScrollBars = ScrollBars.Vertical
            };
            this.Controls.Add(inputTextBox);

            Button cancelButton = new Button()
            {
                Text = "İptal",
                Location = new Point(40, 300),
                DialogResult = DialogResult.Cancel
            };
            this.Controls.Add(cancelButton);

            Button okButton = new Button()
            {
                Text = "Not Ekle",
                Location = new Point(120, 300),
                DialogResult = DialogResult.OK
            };

            okButton.Click += (s, e) =>
            {
                // Strips carriage returns so Windows line breaks become bare newlines, e.g.
                // "a\r\nb" is stored as "a\nb".
                this.UserInput = inputTextBox.Text.Replace("\r", "");
            };

            this.Controls.Add(okButton);

            this.Text = "Not Ekle";
            // Escape also triggers cancel; on cancel UserInput is never assigned and stays null.
            this.CancelButton = cancelButton;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new Size(300, 340);
        }
    }
}
