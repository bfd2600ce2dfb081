using System;
using System.Globalization;
using System.Linq;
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

        static void Press(GMPForm form, System.Windows.Forms.Button button, string input)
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

        static uint ReceiptNo()
        {
            var echo = new ST_ECHO();
            Json_GMPSmartDLL.FP3_Echo(GMPForm.CurrentInterface, ref echo, 10000);
            return echo.FNo;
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
                uint receipt = ReceiptNo();
                Press(form, form.m_btnK_017, "1000");
                Press(form, form.m_btnK_018, "2500");
                Assert.Equal(3500u, TicketTotal());

                Press(form, form.m_btnPaymentCash, "3500");

                Assert.Equal(0ul, GMPForm.ActiveTransactionHandle);
                Assert.Equal(receipt + 1, ReceiptNo());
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
    }
}
