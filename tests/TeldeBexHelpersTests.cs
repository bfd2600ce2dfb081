/*
 * Tests TeldeBex helpers through their UI and public members. The calculator is pressed key by
 * key. UIHelper's button swap is checked in a form built here, and BarcodeInfo is reached by
 * reflection because it is not visible to the tests. The variant picker runs in a separate
 * AppDomain with DBEntities in LOCAL work type. Key, which finds a button by its text, serves both
 * the calculator and the picker.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using TeldeBex;
using TeldeBex.Models;
using Xunit;

namespace EnterpriseApplications.Tests
{
    public class TeldeBexHelpersTests
    {
        // The first button under parent that shows text, as the user sees it.
        static Button Key(Control parent, string text)
        {
            // Depth first: a direct child is matched before the search goes into its own children;
            // null when nothing matches.
            foreach (Control c in parent.Controls)
            {
                if (c is Button b && b.Text == text) return b;
                Button inner = Key(c, text);
                if (inner != null) return inner;
            }
            return null;
        }

        [Fact]
        public void CalculatorChainsOperatorsLeftToRight()
        {
            using (var calculator = new FormCalculator())
            {
                calculator.Show();
                // Pressed left to right, 12 + 3 gives 15 and × 2 gives 30. Operator precedence
                // would give 18 instead.
                foreach (string key in new[] { "1", "2", "+", "3", "*", "2", "=", "TAMAM" }) Key(calculator, key).PerformClick();
                Assert.Equal(30, calculator.ValueNumber);
            }
        }

        [Fact]
        public void UIHelperSwapsButtonsForKeyboardButtonsAndBack()
        {
            using (var form = new Form())
            {
                var panel = new Panel { Name = "pnl" };
                var ok = new Button { Name = "btnOk", Text = "OK" };
                var skip = new Button { Name = "btnSkip", Text = "Skip" };
                int clicks = 0;
                ok.Click += (s, e) => clicks++;
                panel.Controls.Add(ok);
                panel.Controls.Add(skip);
                form.Controls.Add(panel);
                form.Show();

                // btnSkip is exempt, so only btnOk is swapped.
                UIHelper.ConvertAllButtons(form, new[] { "btnSkip" });
                KeyboardButton kb = UIHelper.FindKeyboardButton(form, "btnOk");
                // The KeyboardButton takes the original's place at index 0, keeps its text and
                // cannot be selected, while Skip keeps index 1.
                Assert.Same(kb, panel.Controls[0]);
                Assert.Equal("OK", kb.Text);
                Assert.False(kb.CanSelect);
                Assert.Same(skip, panel.Controls[1]);
                // The click is raised through Control's protected OnClick. The count of 1 shows
                // the original Click handler came along.
                typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(kb, new object[] { EventArgs.Empty });
                Assert.Equal(1, clicks);

                // The original button returns to its place and no KeyboardButton is left.
                UIHelper.RestoreAllButtons(form);
                Assert.Same(ok, panel.Controls[0]);
                Assert.Null(UIHelper.FindKeyboardButton(form, "btnOk"));
            }
        }

        [Fact]
        public void ScaleBarcodesGiveTheWeightOrTheCount()
        {
            FormMain.globalParameters.WeightedProductFlags = "27;28";
            FormMain.globalParameters.ScaledPieceProductFlags = "29";
            FormMain.globalParameters.getnumberOfDigitsForScales = 3;
            // BarcodeInfo is found by name in FormMain's assembly; getBarcode is called statically
            // with the code and a default amount of 1.
            Type info = typeof(FormMain).Assembly.GetType("TeldeBex.BarcodeInfo");
            Func<string, object[]> read = code =>
            {
                object b = info.GetMethod("getBarcode").Invoke(null, new object[] { code, 1d });
                return new[] { "Barcode", "Amount", "Weigher" }.Select(p => info.GetProperty(p).GetValue(b)).ToArray();
            };
            // Prefix 28 is in the weighted list: the first seven characters become the barcode and
            // the amount is 1.25. Prefix 29 in the piece list gives a count of 3.
            Assert.Equal(new object[] { "2812345", 1.25, true }, read("2812345012508"));
            Assert.Equal(new object[] { "2912345", 3d, true }, read("2912345000035"));
            // A code matching no flag keeps its full text and the default amount of 1, and is not
            // marked as weighed.
            Assert.Equal(new object[] { "8690000000001", 1d, false }, read("8690000000001"));
            // flag lists ending in a semicolon hold no empty flag
            FormMain.globalParameters.WeightedProductFlags = "27;28;";
            FormMain.globalParameters.ScaledPieceProductFlags = "29;";
            Assert.Equal(new object[] { "8690000000001", 1d, false }, read("8690000000001"));
        }

        // DBEntities in LOCAL work type, in a domain of its own with the program's App.config (see TeldeBexDataTests).
        [Fact]
        public void TheVariantPickerReturnsTheChosenVariantWithItsStock()
        {
            // Expects the chosen variant's key, its name and the stock read from the grid.
            Assert.Equal(new[] { "602", "Mavi", "4" }, TeldeBexDomain.Create<Worker>("helpers").PickVariant());
        }

        public class Worker : MarshalByRefObject
        {
            // Two variants of item 601, stock of the second in the period's totals; the second row picked with SEÇ.
            public string[] PickVariant()
            {
                // LOCAL is set before the first DBEntities in this domain, so the model is built
                // for that work type.
                FormMain.globalParameters.WorkType = workType.LOCAL;
                using (var db = new DBEntities())
                {
                    // Variant and stock rows of item 601 from earlier runs are cleared first, so
                    // the grid holds exactly the two rows added here.
                    db.Database.ExecuteSqlCommand("DELETE FROM VARIANT WHERE ITEMREF = 601");
                    db.Database.ExecuteSqlCommand("DELETE FROM LG_001_01_STINVTOT WHERE STOCKREF = 601");
                    db.Variant.Add(new Variant { LOGICALREF = 601, ITEMREF = 601, CODE = "K", NAME = "Kırmızı" });
                    db.Variant.Add(new Variant { LOGICALREF = 602, ITEMREF = 601, CODE = "M", NAME = "Mavi" });
                    db.SaveChanges();
                    // Raw SQL adds an on-hand quantity of 4 for variant 602 only.
                    db.Database.ExecuteSqlCommand("INSERT INTO LG_001_01_STINVTOT (STOCKREF, VARIANTREF, INVENNO, ONHAND, TEMPOUT, TEMPIN, RESERVED) VALUES (601, 602, -1, 4, 0, 0, 0)");
                }
                try
                {
                    using (var form = new FrmVaryantSec(601, workType.LOCAL))
                    {
                        form.Show();
                        DataGridView grid = form.Controls.OfType<DataGridView>().Single();
                        // Setting CurrentCell selects the second row, which is Mavi; its REALSTOK
                        // is read before SEÇ is clicked.
                        grid.CurrentCell = grid.Rows[1].Cells["CODE"];
                        string stock = Convert.ToString(grid.Rows[1].Cells["REALSTOK"].Value, CultureInfo.InvariantCulture);
                        Key(form, "SEÇ").PerformClick();
                        // Id and VariantName are read from the form after SEÇ has taken the
                        // selected row.
                        return new[] { form.Id.ToString(), form.VariantName, stock };
                    }
                }
                finally
                {
                    // The stock row leaves the other columns of Logo's stock totals empty, which the data tests read.
                    using (var db = new DBEntities())
                        db.Database.ExecuteSqlCommand("DELETE FROM LG_001_01_STINVTOT WHERE STOCKREF = 601");
                }
            }
        }
    }
}
