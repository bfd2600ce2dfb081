using System;
using System.Globalization;
using System.Linq;
using GmpSampleSim;
using Xunit;

namespace EnterpriseApplications.Tests
{
    public class GmpSampleSimTests
    {
        [Fact]
        public void PairingHandlerPairsWithTheDeviceAndNamesTheDepartmentButtons()
        {
            // As Program.Main: the UI language (the default setting) before the form is made.
            CultureInfo.DefaultThreadCurrentUICulture = new CultureInfo("tr-TR");
            using (var form = new GMPForm())
            {
                form.Show();
                form.m_btnStartPairing_Click(form.m_btnStartPairing, EventArgs.Empty);

                Assert.Equal(1u, GMPSmartDLL.FP3_IsGmpPairingDone(GMPForm.CurrentInterface));
                Assert.Contains(form.m_listTransaction.Items.Cast<string>(), l => l.StartsWith("ECR SERIAL NO") && l.EndsWith("GMPSIM000001"));
                Assert.StartsWith("GIDA" + Environment.NewLine + "%", form.m_btnK_017.Text);
                Assert.Equal("", form.m_lblErrorCode.Text);
            }
        }
    }
}
