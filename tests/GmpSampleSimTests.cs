using System;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using GmpSampleSim;
using Xunit;

namespace EnterpriseApplications.Tests
{
    public class GmpSampleSimTests
    {
        // As Program.Main: the UI language (the default setting) before the form is made; then paired as the start does.
        static GMPForm PairedForm()
        {
            CultureInfo.DefaultThreadCurrentUICulture = new CultureInfo("tr-TR");
            var form = new GMPForm();
            form.Show();
            form.m_btnStartPairing_Click(form.m_btnStartPairing, EventArgs.Empty);
            return form;
        }

        static void Press(GMPForm form, Button button, string input)
        {
            form.m_txtInputData.Text = input;
            button.PerformClick();
        }

        static uint TicketTotal()
        {
            var ticket = new ST_TICKET();
            Assert.Equal(0u, Json_GMPSmartDLL.FP3_GetTicket(GMPForm.CurrentInterface, GMPForm.ActiveTransactionHandle, ref ticket, 10000));
            return ticket.TotalReceiptAmount;
        }

        static ST_ECHO Echo()
        {
            var echo = new ST_ECHO();
            Json_GMPSmartDLL.FP3_Echo(GMPForm.CurrentInterface, ref echo, 10000);
            return echo;
        }

        // Answers the next dialog of type T (a modal one the handler opens) with the text and OK.
        static void Answer<T>(string text) where T : Form
        {
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var dialog = Application.OpenForms.OfType<T>().FirstOrDefault();
                if (dialog == null) return;
                timer.Dispose();
                dialog.Controls.OfType<TextBox>().First().Text = text;
                dialog.DialogResult = DialogResult.OK;
            };
            timer.Start();
        }

        [Fact]
        public void PairingHandlerPairsWithTheDeviceAndNamesTheDepartmentButtons()
        {
            using (var form = PairedForm())
            {
                Assert.Equal(1u, GMPSmartDLL.FP3_IsGmpPairingDone(GMPForm.CurrentInterface));
                Assert.Contains(form.m_listTransaction.Items.Cast<string>(), l => l.StartsWith("ECR SERIAL NO") && l.EndsWith("GMPSIM000001"));
                Assert.StartsWith("GIDA" + Environment.NewLine + "%", form.m_btnK_017.Text);
                Assert.Equal("", form.m_lblErrorCode.Text);
            }
        }

        [Fact]
        public void DepartmentSalesPaidInCashCloseTheReceiptWithTheirTotal()
        {
            using (var form = PairedForm())
            {
                uint receipt = Echo().FNo;
                Press(form, form.m_btnK_017, "1000");
                Press(form, form.m_btnK_018, "2500");
                Assert.Equal(3500u, TicketTotal());

                Press(form, form.m_btnPaymentCash, "3500");

                Assert.Equal(0ul, GMPForm.ActiveTransactionHandle);
                Assert.Equal(receipt + 1, Echo().FNo);
                Assert.StartsWith("TOTAL : 35.00 TL" + Environment.NewLine + "REMAIN : 0.00 TL", form.textBox1.Text);
            }
        }

        [Fact]
        public void VoidingAnItemLowersTheTotal()
        {
            using (var form = PairedForm())
            {
                Press(form, form.m_btnK_017, "1000");
                Press(form, form.m_btnK_019, "2500");
                Press(form, form.m_btn_047, "1");
                Assert.Equal(2500u, TicketTotal());

                form.m_btnVoidAllTicket_059.PerformClick();
                Assert.Equal(0ul, GMPForm.ActiveTransactionHandle);
            }
        }
        [Fact]
        public void XAndZReportsFromTheFunctionTabRunAndTheZCounterAdvances()
        {
            using (var form = PairedForm())
            {
                form.tabControl1.SelectedTab = form.tabPage9;
                uint z = Echo().ZNo;

                form.radioButton03.Checked = true;
                Answer<PassForm>("0000");
                form.m_btnSendFunctionMessage.PerformClick();
                Assert.StartsWith("0 :", form.m_lblErrorCode.Text);
                Assert.Equal(z, Echo().ZNo);

                form.radioButton02.Checked = true;
                Answer<PassForm>("0000");
                form.m_btnSendFunctionMessage.PerformClick();
                Assert.StartsWith("0 :", form.m_lblErrorCode.Text);
                Assert.Equal(z + 1, Echo().ZNo);
            }
        }

        [Fact]
        public void CommandsQueuedInBatchModeAreSentTogether()
        {
            using (var form = PairedForm())
            {
                form.m_rbBatchMode.Checked = true;
                form.m_openHandleMenuItem.PerformClick();
                Press(form, form.m_btnK_017, "1000");
                Press(form, form.m_btnK_018, "500");
                Assert.Equal(0ul, GMPForm.ActiveTransactionHandle);

                form.m_btnSendOnCable.PerformClick();
                Assert.Equal(1500u, TicketTotal());

                form.m_rbSingleMode.Checked = true;
                form.m_btnVoidAllTicket_059.PerformClick();
                Assert.StartsWith("0 :", form.m_lblErrorCode.Text);
            }
        }

        [Fact]
        public void InvoiceSentFromTheDocumentTabOpensAnInvoiceTicket()
        {
            using (var form = PairedForm())
            {
                form.m_btn_049.PerformClick();
                form.m_txtVKN.Text = "1234567890";
                form.m_txtInvoiceNo.Text = "123456";
                form.m_txtInvoiceAmount.Text = "5000";
                form.m_btnSendInvoice.PerformClick();
                var ticket = new ST_TICKET();
                Json_GMPSmartDLL.FP3_GetTicket(GMPForm.CurrentInterface, GMPForm.ActiveTransactionHandle, ref ticket, 10000);
                Assert.Equal((byte)TTicketType.TInvoice, ticket.ticketType);
                Assert.Equal(5000u, ticket.invoiceAmount);

                Press(form, form.m_btnPaymentCash, "5000");
                Assert.Equal(0ul, GMPForm.ActiveTransactionHandle);
                Assert.StartsWith("INVOICE TOTAL : 50.00 TL", form.textBox1.Text);
            }
        }
    }
}
