using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LinqKit;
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
            foreach (Control c in parent.Controls)
            {
                if (c is Button b && b.Text == text) return b;
                Button inner = Key(c, text);
                if (inner != null) return inner;
            }
            return null;
        }

        [Fact]
        public void AmountsRoundHalfAwayFromZeroAndCodesCountOnWithCarry()
        {
            Assert.Equal(2.68, Tools.yuvarlaTL(2.675, 2));
            Assert.Equal(1.01m, Tools.yuvarlaTL(1.005m, 2));
            Assert.Equal(-3m, Tools.yuvarlaTL(-2.5m, 0));
            Assert.Equal(0.13, Tools.RoundToNearest(0.125, 2));
            Assert.Equal(new[] { "1", "V0010", "A-100", "1000", "ABC1" },
                new[] { null, "V0009", "A-99", "999", "ABC" }.Select(Tools.Numarator));
        }

        [Fact]
        public void ConversionsFallBackToTheDefaultOnBadInput()
        {
            Assert.Equal((short)0, "x".To<short>(0));
            Assert.Equal((short)1, "70000".To<short>(1));
            Assert.Equal(5, ((object)DBNull.Value).To(5));
            Assert.Equal((short)12, "12".To<short>(0));
            Assert.Equal(12, ExtensionMethods.To<int>(12.0, 0));
            Assert.Equal(new[] { true, false, false, false }, new[] { "12", "12a", "", null }.Select(s => s.isNumeric()));
        }

        [Fact]
        public void PickersReturnTheChosenItemThroughTheirButtons()
        {
            var data = new List<PostData> { new PostData { Id = 7, Name = "Kırmızı" }, new PostData { Id = 9, Name = "Mavi" } };
            using (var grid = new FormMultiGridSelect(data, "Renk"))
            {
                grid.Show();
                DataGridView dgv = grid.Controls.OfType<DataGridView>().Single();
                dgv.CurrentCell = dgv.Rows[1].Cells["Name"];
                Key(grid, "SEÇ").PerformClick();
                Assert.Equal(DialogResult.OK, grid.DialogResult);
                Assert.Equal(9, grid.Result);
            }
            using (var buttons = new FormMultiButtonSelect(data, "İşlem"))
            {
                buttons.Show();
                Key(buttons, "Kırmızı").PerformClick();
                Assert.Equal(7, buttons.Result);
            }
            string sep = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            using (var numpad = new FrmNumpad("Onay kodu", 0, true))
            {
                numpad.Show();
                Assert.NotEqual('\0', numpad.Controls.OfType<TextBox>().Single().PasswordChar);
                foreach (string key in new[] { "1", "2", sep, "5", "TAMAM" }) Key(numpad, key).PerformClick();
                Assert.Equal(12.5, numpad.ValueNumber);
            }
            using (var confirm = new FrmConfirm("Yeni Adisyon ?"))
            {
                confirm.Show();
                Key(confirm, "EVET").PerformClick();
                Assert.True(confirm.Result);
            }
            using (var explain = new FormExplain("", "Not"))
            {
                explain.Show();
                explain.Controls.OfType<TextBox>().Single().Text = " az pişmiş ";
                Key(explain, "TAMAM").PerformClick();
                Assert.Equal("az pişmiş", explain.Result.ToString());
            }
        }

        [Fact]
        public void CalculatorChainsOperatorsLeftToRight()
        {
            using (var calculator = new FormCalculator())
            {
                calculator.Show();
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

                UIHelper.ConvertAllButtons(form, new[] { "btnSkip" });
                KeyboardButton kb = UIHelper.FindKeyboardButton(form, "btnOk");
                Assert.Same(kb, panel.Controls[0]);
                Assert.Equal("OK", kb.Text);
                Assert.False(kb.CanSelect);
                Assert.Same(skip, panel.Controls[1]);
                typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(kb, new object[] { EventArgs.Empty });
                Assert.Equal(1, clicks);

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
            Type info = typeof(FormMain).Assembly.GetType("TeldeBex.BarcodeInfo");
            Func<string, object[]> read = code =>
            {
                object b = info.GetMethod("getBarcode").Invoke(null, new object[] { code, 1d });
                return new[] { "Barcode", "Amount", "Weigher" }.Select(p => info.GetProperty(p).GetValue(b)).ToArray();
            };
            Assert.Equal(new object[] { "2812345", 1.25, true }, read("2812345012508"));
            Assert.Equal(new object[] { "2912345", 3d, true }, read("2912345000035"));
            Assert.Equal(new object[] { "8690000000001", 1d, false }, read("8690000000001"));
        }

        // DBEntities in LOCAL work type, in a domain of its own with the program's App.config (see TeldeBexDataTests).
        [Fact]
        public void PredicatesRunOnTheDatabaseAndTheVariantPickerReturnsTheChosenVariantWithItsStock()
        {
            var worker = TeldeBexDomain.Create<Worker>("helpers");
            Assert.Equal(new[] { "PB-1", "PB-3" }, worker.Filtered());
            Assert.Equal(new[] { "602", "Mavi", "4" }, worker.PickVariant());
        }

        public class Worker : MarshalByRefObject
        {
            public string[] Filtered()
            {
                FormMain.globalParameters.WorkType = workType.LOCAL;
                using (var db = new DBEntities())
                {
                    db.Database.ExecuteSqlCommand("DELETE FROM ITEMS WHERE CODE LIKE 'PB-%'");
                    db.Items.Add(new Items { LOGICALREF = 701, CODE = "PB-1", CARDTYPE = 1 });
                    db.Items.Add(new Items { LOGICALREF = 702, CODE = "PB-2", CARDTYPE = 2 });
                    db.Items.Add(new Items { LOGICALREF = 703, CODE = "PB-3", CARDTYPE = 1 });
                    db.SaveChanges();
                    var where = PredicateBuilder.True<Items>();
                    where = where.And(x => x.CODE.StartsWith("PB-"));
                    where = PredicateBuilder.And(where, x => x.CARDTYPE == 1);
                    return db.Items.Where(where).OrderBy(x => x.CODE).Select(x => x.CODE).ToArray();
                }
            }

            // Two variants of item 601, stock of the second in the period's totals; the second row picked with SEÇ.
            public string[] PickVariant()
            {
                FormMain.globalParameters.WorkType = workType.LOCAL;
                using (var db = new DBEntities())
                {
                    db.Database.ExecuteSqlCommand("DELETE FROM VARIANT WHERE ITEMREF = 601");
                    db.Database.ExecuteSqlCommand("DELETE FROM LG_001_01_STINVTOT WHERE STOCKREF = 601");
                    db.Variant.Add(new Variant { LOGICALREF = 601, ITEMREF = 601, CODE = "K", NAME = "Kırmızı" });
                    db.Variant.Add(new Variant { LOGICALREF = 602, ITEMREF = 601, CODE = "M", NAME = "Mavi" });
                    db.SaveChanges();
                    db.Database.ExecuteSqlCommand("INSERT INTO LG_001_01_STINVTOT (STOCKREF, VARIANTREF, INVENNO, ONHAND, TEMPOUT, TEMPIN, RESERVED) VALUES (601, 602, -1, 4, 0, 0, 0)");
                }
                try
                {
                    using (var form = new FrmVaryantSec(601, workType.LOCAL))
                    {
                        form.Show();
                        DataGridView grid = form.Controls.OfType<DataGridView>().Single();
                        grid.CurrentCell = grid.Rows[1].Cells["CODE"];
                        string stock = Convert.ToString(grid.Rows[1].Cells["REALSTOK"].Value, CultureInfo.InvariantCulture);
                        Key(form, "SEÇ").PerformClick();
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
