/*
 * Modal dialog for entering JSON text, with two ways to submit. The payment button closes it with
 * DialogResult.Yes and the cart button with DialogResult.OK, so the caller tells the two actions
 * apart by what ShowDialog returns and then reads UserInput. Both submit buttons store the text
 * exactly as typed, carriage returns included.
 */
using System.Drawing;
using System.Windows.Forms;

namespace TokenDotNet
{
    public class SendJsonForm : Form
    {
        /// <summary>
        /// Null until a submit button is clicked; cancelling or pressing Escape leaves it null.
        /// </summary>
        public string UserInput { get; private set; }

        public SendJsonForm()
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
                Location = new Point(40, 310),
                DialogResult = DialogResult.Cancel
            };

            this.Controls.Add(cancelButton);

            Button SendPayment = new Button()
            {
                Text = "Ödeme Gönder",
                Location = new Point(120, 300),
                DialogResult = DialogResult.Yes,
                Height=40
            };

            SendPayment.Click += (s, e) =>
            {
                this.UserInput = inputTextBox.Text;
            };

            this.Controls.Add(SendPayment);

            Button SendCart = new Button()
            {
                Text = "Sepet Gönder",
                Location = new Point(200, 300),
                DialogResult = DialogResult.OK,
                Height=40
            };

            // Same text capture as the payment button; only the DialogResult differs.
            SendCart.Click += (s, e) =>
            {
                this.UserInput = inputTextBox.Text;
            };

            this.Controls.Add(SendCart);

            this.Text = "Json Gönder";
            this.CancelButton = cancelButton;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new Size(300, 360);
        }
    }
}
