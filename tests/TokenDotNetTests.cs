/*
 * Checks the note dialog and the JSON dialog by typing into each one's only text box and clicking
 * a button found by its caption. It then reads the DialogResult and the UserInput the form leaves
 * behind.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using TokenDotNet;
using Xunit;

namespace EnterpriseApplications.Tests
{
    public class TokenDotNetTests
    {
        // Shows the dialog, types the text into its box and clicks the button with the given caption.
        static DialogResult Drive(Form form, string text, string button)
        {
            // Shown fires inside ShowDialog, so the click closes the modal dialog and ShowDialog
            // returns.
            form.Shown += (s, e) =>
            {
                // Only direct children are searched, and Single throws unless exactly one text box
                // is there.
                form.Controls.OfType<TextBox>().Single().Text = text;
                form.Controls.OfType<Button>().Single(b => b.Text == button).PerformClick();
            };
            return form.ShowDialog();
        }

        [Fact]
        public void AddNoteGivesTheNoteWithoutCarriageReturnsAndNothingOnCancel()
        {
            var add = new AddNoteForm();
            Assert.Equal(DialogResult.OK, Drive(add, "a\r\nb", "Not Ekle"));
            // The note loses its carriage returns, so "a\r\nb" becomes "a\nb".
            Assert.Equal("a\nb", add.UserInput);

            var cancel = new AddNoteForm();
            Assert.Equal(DialogResult.Cancel, Drive(cancel, "a", "İptal"));
            Assert.Null(cancel.UserInput);
        }

        [Fact]
        public void SendJsonTellsPaymentFromBasket()
        {
            var pay = new SendJsonForm();
            // The payment button answers Yes and keeps the text exactly as typed, trailing CRLF
            // included; the basket button answers OK.
            Assert.Equal(DialogResult.Yes, Drive(pay, "{\"p\":1}\r\n", "Ödeme Gönder"));
            Assert.Equal("{\"p\":1}\r\n", pay.UserInput);

            var cart = new SendJsonForm();
            Assert.Equal(DialogResult.OK, Drive(cart, "{\"c\":2}", "Sepet Gönder"));
            Assert.Equal("{\"c\":2}", cart.UserInput);

            var cancel = new SendJsonForm();
            Assert.Equal(DialogResult.Cancel, Drive(cancel, "x", "İptal"));
            Assert.Null(cancel.UserInput);
        }
    }
}
