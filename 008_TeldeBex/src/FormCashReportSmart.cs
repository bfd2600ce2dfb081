/*
 * Builds a cash report for one salesman of the current firm. The load handler fills the salesman
 * list and sets the range to today. The start button builds a date-range or shift-code predicate
 * for each table and runs the totals queries, then fills the grid with the resulting rows and
 * shows invoice counts in two labels. Cash and card totals are each fetched twice, once with an
 * empty special code and once with "MANUEL", through SalesmanTotalsQuery and CardSlips. Invoice,
 * bank slip and stock slip totals are queried inline. Each query written here opens and disposes
 * its own DBEntities context.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;

namespace TeldeBex
{
    public partial class FormCashReportSmart : Form
    {
        /// <summary>
        /// Set by btnStart_Click from the date and time pickers, with seconds at 0, and read by the
        /// date predicates' closures when those queries run; both bounds are inclusive.
        /// </summary>
        private DateTime begDateTime;
        private DateTime endDateTime;
        private List<object> safesList;

        public FormCashReportSmart()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Lists the firm's active salesmen, the logged-in user's first, and sets the range to today.
        /// </summary>
        private void FormCashReportSmart_Load(object sender, EventArgs e)
        {
            short firmnr = (short)FormMain.globalParameters.Firmnr;
            using (var db = new DBEntities())
            {
                cbSalesmanBegin.DisplayMember = "DEFINITION_";
                cbSalesmanBegin.ValueMember = "LOGICALREF";
                // The first ToList loads the entities while the context is open; the projection
                // then runs in memory, and the second ToList gives the combo box a list that stays
                // usable after the context is disposed. Rows with FIRMNR -1 are listed for every
                // firm.
                cbSalesmanBegin.DataSource = db.Lg_slsman.AsNoTracking()
                    .Where(x => x.ACTIVE == 0 && (x.FIRMNR == firmnr || x.FIRMNR == -1))
                    .OrderBy(x => x.CODE)
                    .ToList()
                    .Select(x => new { x.LOGICALREF, DEFINITION_ = x.CODE + " - " + x.DEFINITION_, x.CODE })
                    .ToList();
            }
            // Items are anonymous objects, so they are read through dynamic. If several items
            // match the user's code, the last one ends up selected; with no match the binding's
            // default selection stays.
            foreach (dynamic item in cbSalesmanBegin.Items)
                if (item.CODE == FormMain.userInfo.SlsCode)
                    cbSalesmanBegin.SelectedItem = item;
            dtDateBegin.Value = dtDateEnd.Value = DateTime.Today;
            dtTimeBegin.Value = DateTime.Today;
            // btnStart_Click drops seconds, so the default range runs from 00:00:00 to 23:59:00 of
            // today.
            dtTimeEnd.Value = DateTime.Today.AddMinutes(23 * 60 + 59);
        }

        /// <summary>
        /// Cash lines of the salesman: collections (KSLINES 11) as CREDIT, payments (12) as DEBIT.
        /// </summary>
        private dynamic GetCashTotals(string specode, int slsmanId, Expression<Func<Clfiche, bool>> predicateForClfiche, Expression<Func<Kslines, bool>> predicateForKslines)
        {
            // A fresh SalesmanTotalsQuery is built for each call, so nothing carries over between
            // the plain and "MANUEL" calls.
            return new SalesmanTotalsQuery(slsmanId, predicateForClfiche, predicateForKslines).GetCashTotals(specode);
        }

        /// <summary>
        /// The salesman's credit card slips that stand (CLFICHE 70 as CREDIT, refunds 71 as DEBIT), under the same
        /// "MANUEL" special code rule as the cash lines.
        /// </summary>
        private IQueryable<Clfiche> CardSlips(DBEntities db, string specode, int slsmanId, Expression<Func<Clfiche, bool>> predicateForClfiche)
        {
            // Cancelled slips are left out; the caller's predicate adds the date range or shift
            // code.
            var slips = db.Clfiche.AsNoTracking()
                .Where(x => new short[] { 70, 71 }.Contains(x.TRCODE) && x.CANCELLED == 0 && x.SALESMANREF == slsmanId)
                .Where(predicateForClfiche);
            // An empty specode keeps every slip whose SPECCODE is not "MANUEL", and "MANUEL" keeps
            // only those slips. In shift mode the predicate also requires SPECCODE to equal the
            // shift code. With shift code "A1", the plain branch returns the "A1" slips and the
            // manual branch returns none, since SPECCODE cannot be both "A1" and "MANUEL".
            return specode.Contains("MANUEL") ? slips.Where(x => x.SPECCODE == specode) : slips.Where(x => x.SPECCODE != "MANUEL");
        }

        /// <summary>
        /// Sums the card slips of CardSlips into one CREDIT and one DEBIT; every row shares
        /// SALESMANREF, so there is at most one group.
        /// </summary>
        private dynamic GetAccountTotals(string specode, int slsmanId, Expression<Func<Clfiche, bool>> predicateForClfiche, Expression<Func<Kslines, bool>> predicateForKslines)
        {
            using (var db = new DBEntities())
            {
                dynamic totals = CardSlips(db, specode, slsmanId, predicateForClfiche)
                    .GroupBy(x => x.SALESMANREF)
                    .Select(g => new
                    {
                        CREDIT = g.Sum(c => c.TRCODE == 70 ? c.CREDIT : 0),
                        DEBIT = g.Sum(c => c.TRCODE == 71 ? c.DEBIT : 0)
                    })
                    .FirstOrDefault();
                // FirstOrDefault gives null when no slip matches; the zero object has the same
                // member names, so callers can read .CREDIT and .DEBIT through dynamic either way.
                return totals ?? new { CREDIT = 0d, DEBIT = 0d };
            }
        }

        /// <summary>
        /// The card slips' totals per bank account (BANKACCREF, CREDIT, DEBIT).
        /// </summary>
        private dynamic GetBankAccList(string specode, int slsmanId, Expression<Func<Clfiche, bool>> predicateForClfiche, Expression<Func<Kslines, bool>> predicateForKslines)
        {
            using (var db = new DBEntities())
            {
                // ToList runs inside the using block so the query executes before the context is
                // disposed. An account with both sales and refunds gives one row, which feeds both
                // detail sections of btnStart_Click.
                return CardSlips(db, specode, slsmanId, predicateForClfiche)
                    .GroupBy(x => x.BANKACCREF)
                    .Select(g => new
                    {
                        BANKACCREF = g.Key,
                        CREDIT = g.Sum(c => c.TRCODE == 70 ? c.CREDIT : 0),
                        DEBIT = g.Sum(c => c.TRCODE == 71 ? c.DEBIT : 0)
                    })
                    .OrderBy(x => x.BANKACCREF)
                    .ToList();
            }
        }

        private dynamic GetCancelTotals(int slsmanId, Expression<Func<Clfiche, bool>> predicateForClfiche, Expression<Func<Kslines, bool>> predicateForKslines)
        {
            // Can return null; btnStart_Click checks for that before adding the cancel row.
            return new SalesmanTotalsQuery(slsmanId, predicateForClfiche, predicateForKslines).GetCreditTotals();
        }

        /// <summary>
        /// One salesman's totals under the report's date or shift predicates; its queries are in
        /// FormCashReportSmart.SalesmanTotals.cs. Rows outside a sum's TRCODE add value (0).
        /// </summary>
        private sealed partial class SalesmanTotalsQuery
        {
            private readonly int slsmanId;
            private readonly Expression<Func<Clfiche, bool>> predicateForClfiche;
            private readonly Expression<Func<Kslines, bool>> predicateForKslines;
            private readonly double? value = 0;

            /// <summary>
            /// Only stores its arguments; no query runs until one of its Get methods is called.
            /// </summary>
            internal SalesmanTotalsQuery(int slsmanId, Expression<Func<Clfiche, bool>> predicateForClfiche, Expression<Func<Kslines, bool>> predicateForKslines)
            {
                this.slsmanId = slsmanId;
                this.predicateForClfiche = predicateForClfiche;
                this.predicateForKslines = predicateForKslines;
            }
        }

        /// <summary>
        /// Shows the invoice counts (sales and returns) and, of them, the cancelled ones; null counts none.
        /// </summary>
        private void RecordCount(dynamic cs, dynamic cx)
        {
            // Both count queries use FirstOrDefault, which gives null when the salesman has no
            // matching invoice; null is shown as 0.
            lblRecordCount.Text = string.Format("Satış Belgesi: {0}   İade Belgesi: {1}", cs == null ? 0 : cs.CREDITCOUNT, cs == null ? 0 : cs.DEBITCOUNT);
            lblVoidDocument.Text = string.Format("İptal Satış: {0}   İptal İade: {1}", cx == null ? 0 : cx.CREDITCOUNT, cx == null ? 0 : cx.DEBITCOUNT);
        }

        /// <summary>
        /// Builds the predicates and runs every totals query. It then adds the grid rows in display
        /// order and finishes with the total row and the document counts.
        /// </summary>
        private void btnStart_Click(object sender, EventArgs e)
        {
            string vardiya; int slsmanId;

            // Clearing the labels first means the early return for a missing shift code leaves no
            // counts from the previous run.
            lblVoidDocument.Text = "";
            lblRecordCount.Text = "";
            vardiya = tbVardiya.Text.Trim();
            // The check reads the untrimmed length, so a code of only spaces passes and the report
            // then filters on an empty SPECODE.
            if (cbVardiya.Checked && tbVardiya.TextLength == 0)
            {
                MessageBox.Show("Vardiya Kodu Girilmemiş", "Dikkat", MessageBoxButtons.OK);
                return;
            }
            // The day comes from the date picker and the hour and minute from the time picker. A
            // time of 08:30 gives that day at 08:30:00.
            begDateTime = new DateTime(dtDateBegin.Value.Date.Year, dtDateBegin.Value.Date.Month,
                                         dtDateBegin.Value.Date.Day, dtTimeBegin.Value.Hour, dtTimeBegin.Value.Minute, 0);
            endDateTime = new DateTime(dtDateEnd.Value.Date.Year, dtDateEnd.Value.Date.Month,
                                       dtDateEnd.Value.Date.Day, dtTimeEnd.Value.Hour, dtTimeEnd.Value.Minute, 0);
            // Needs a selected salesman; a null SelectedValue makes this cast throw.
            slsmanId = (int)cbSalesmanBegin.SelectedValue;
            // Each table needs its own typed predicate; PredicateBuilder.True seeds each one so
            // And can append a filter.
            Expression<Func<Stline, bool>> ner = PredicateBuilder.True<Stline>();
            Expression<Func<Clfiche, bool>> nerClfiche = PredicateBuilder.True<Clfiche>();
            Expression<Func<Kslines, bool>> nerKslines = PredicateBuilder.True<Kslines>();
            Expression<Func<Invoice, bool>> enter = PredicateBuilder.True<Invoice>();
            Expression<Func<Stfiche, bool>> nerStfiche = PredicateBuilder.True<Stfiche>();
            Expression<Func<Bnfiche, bool>> nerBnfiche = PredicateBuilder.True<Bnfiche>();
            // Shift mode filters only on the special code and ignores the date pickers.
            if (cbVardiya.Checked == true)
            {
                ner = PredicateBuilder.And(ner, x => x.SPECODE == vardiya);
                nerClfiche = PredicateBuilder.And(nerClfiche, x => x.SPECCODE == vardiya);
                nerKslines = PredicateBuilder.And(nerKslines, x => x.SPECODE == vardiya);
                enter = PredicateBuilder.And(enter, x => x.SPECODE == vardiya);
                nerStfiche = PredicateBuilder.And(nerStfiche, x => x.SPECODE == vardiya);
                nerBnfiche = PredicateBuilder.And(nerBnfiche, x => x.SPECODE == vardiya);
            }
            else
            {
                ner = PredicateBuilder.And(ner, x => x.DATE_ >= begDateTime && x.DATE_ <= endDateTime);
                nerClfiche = PredicateBuilder.And(nerClfiche, x => x.DATE_ >= begDateTime && x.DATE_ <= endDateTime);
                nerKslines = PredicateBuilder.And(nerKslines, x => x.DATE_ >= begDateTime && x.DATE_ <= endDateTime);
                enter = PredicateBuilder.And(enter, x => x.DATE_ >= begDateTime && x.DATE_ <= endDateTime);
                nerStfiche = PredicateBuilder.And(nerStfiche, x => x.DATE_ >= begDateTime && x.DATE_ <= endDateTime);
                nerBnfiche = PredicateBuilder.And(nerBnfiche, x => x.DATE_ >= begDateTime && x.DATE_ <= endDateTime);
            }
            safesList = new List<object>();
            // A nullable zero lets both arms of the conditional sums below be double?, so rows
            // outside a TRCODE set add 0.
            double? value = 0;
            dynamic incomeS = null;
            dynamic enterManT = null;
            dynamic paymentManP = null;
            // Plain results feed the sales and return rows; the "MANUEL" results feed only the
            // manual collection and payment rows.
            dynamic cashTotals = GetCashTotals(string.Empty, slsmanId, nerClfiche, nerKslines);
            dynamic cashTotalsMan = GetCashTotals("MANUEL", slsmanId, nerClfiche, nerKslines);
            dynamic bankaHesaplist = GetBankAccList(string.Empty, slsmanId, nerClfiche, nerKslines);
            GetBankAccList("MANUEL", slsmanId, nerClfiche, nerKslines);
            dynamic accountTotals = GetAccountTotals(string.Empty, slsmanId, nerClfiche, nerKslines);
            dynamic accountTotalsMan = GetAccountTotals("MANUEL", slsmanId, nerClfiche, nerKslines);
            using (var db = new DBEntities())
            {
                // Column 4 source: invoices whose GENEXP3 contains "2". TRCODE 7 and 8 add
                // DISTADJPRICEUFRS to CREDIT, and 2 and 3 add it to DEBIT.
                enterManT = db.Invoice
                    .AsNoTracking()
                    .Where(x => new short[] { 2, 3, 7, 8 }.Contains(x.TRCODE) &&
                                x.SALESMANREF.Equals(slsmanId) &&
                            x.GENEXP3.Contains("2"))
                    .Where(enter)
                    .GroupBy(x => x.SALESMANREF)
                    .Select(g => new
                    {
                        CREDIT = g.Sum(c => new short[] { 7, 8 }.Contains(c.TRCODE) ? c.DISTADJPRICEUFRS : value),
                        DEBIT = g.Sum(c => new short[] { 2, 3 }.Contains(c.TRCODE) ? c.DISTADJPRICEUFRS : value)
                    })
                    .FirstOrDefault();
                // No matching invoice gives null here; zeros keep the row arithmetic below
                // working.
                if (enterManT == null)
                    enterManT = new { CREDIT = 0d, DEBIT = 0d };
            }
            using (var db = new DBEntities())
            {
                // Column 6 source: bank slips. TRCODE 3 adds DEBITTOT to CREDIT and TRCODE 4 adds
                // CREDITTOT to DEBIT.
                paymentManP = db.Bnfiche
                    .AsNoTracking()
                    .Where(x => new short[] { 3, 4 }.Contains(x.TRCODE) &&
                                x.SALESMANREF.Equals(slsmanId))
                    .Where(nerBnfiche)
                    .GroupBy(x => x.SALESMANREF)
                    .Select(g => new
                    {
                        CREDIT = g.Sum(c => new short[] { 3 }.Contains(c.TRCODE) ? (double?)c.DEBITTOT : value),
                        DEBIT = g.Sum(c => new short[] { 4 }.Contains(c.TRCODE) ? (double?)c.CREDITTOT : value)
                    })
                    .FirstOrDefault();
                if (paymentManP == null)
                    paymentManP = new { CREDIT = 0d, DEBIT = 0d };
            }

            using (var db = new DBEntities())
            {
                // Column 5 source: stock slips not yet billed whose GENEXP3 contains "3". The Any
                // checks give 0 for a TRCODE set with no rows, where Sum would have no value.
                incomeS = db.Stfiche
                    .AsNoTracking()
                    .Where(x => new short[] { 2, 3, 7, 8 }.Contains(x.TRCODE) && x.SALESMANREF == slsmanId &&
                                x.GENEXP3.Contains("3") && x.BILLED == 0)
                    .Where(nerStfiche)
                    .GroupBy(x => x.SALESMANREF)
                    .Select(g => new
                    {
                        CREDIT = (g.Where(z => new short[] { 7, 8 }.Contains(z.TRCODE)).Any() == true ?
                               g.Where(c => new short[] { 7, 8 }.Contains(c.TRCODE)).Sum(c => c.NETTOTAL) : 0),
                        DEBIT = (g.Where(z => new short[] { 2, 3 }.Contains(z.TRCODE)).Any() == true ?
                               g.Where(c => new short[] { 2, 3 }.Contains(c.TRCODE)).Sum(c => c.NETTOTAL) : 0)
                    })
                    .FirstOrDefault();
                if (incomeS == null)
                    incomeS = new { CREDIT = 0d, DEBIT = 0d };
            }
            // Rows are added in display order; the total row depends on the "->" prefix to tell
            // detail lines from summary rows.
            var gkData = new List<gridCalc>();
            {
                gridCalc i6 = new gridCalc();
                i6.col1 = "Satış";
                i6.col2 = cashTotals.CREDIT;
                i6.col3 = accountTotals.CREDIT;
                i6.col4 = enterManT.CREDIT;
                i6.col5 = incomeS.CREDIT;
                i6.col6 = paymentManP.CREDIT;
                // The row total adds all five sources. Cash 100 and card 50 with the rest at 0
                // gives 150.
                i6.col7 = cashTotals.CREDIT + enterManT.CREDIT + accountTotals.CREDIT + incomeS.CREDIT + paymentManP.CREDIT;
                gkData.Add(i6);
            }
            // bankaHesaplist is a List read through dynamic, so Count is cast for the comparison.
            if (bankaHesaplist != null && (int)bankaHesaplist.Count != 0)
            {
                foreach (var x in bankaHesaplist)
                {
                    // Only accounts with card sales get a line. BANKACCREF 0 gets a blank name,
                    // and any other account's name is looked up in a new context per line.
                    if ((double)x.CREDIT != 0)
                    {
                        string definition = "";
                        if ((int)x.BANKACCREF != 0)
                        {
                            using (var db = new DBEntities())
                            {
                                definition = (db.Bankacc.Find((int)x.BANKACCREF)).DEFINITION_;
                            }
                        }
                        // Detail lines fill only col2 and leave col7 at 0, since their amounts are
                        // already part of the sales row's card column.
                        gkData.Add(new gridCalc
                        {
                            col1 = "-> " + definition,
                            col2 = x.CREDIT,
                            col3 = 0,
                            col4 = 0,
                            col5 = 0,
                            col6 = 0,
                            col7 = 0
                        });
                    }
                }
            }
            {
                gridCalc i6 = new gridCalc();
                i6.col1 = "Satış İade";
                // Returns are negated so the total row subtracts them; cash returns of 20 show as
                // -20.
                i6.col2 = cashTotals.DEBIT * -1;
                i6.col3 = accountTotals.DEBIT * -1;
                i6.col4 = enterManT.DEBIT * -1;
                i6.col5 = incomeS.DEBIT * -1;
                i6.col6 = paymentManP.DEBIT * -1;
                i6.col7 = (cashTotals.DEBIT + enterManT.DEBIT + accountTotals.DEBIT + incomeS.DEBIT + paymentManP.DEBIT) * -1;
                gkData.Add(i6);
            }
            if (bankaHesaplist != null && (int)bankaHesaplist.Count != 0)
            {
                foreach (var x in bankaHesaplist)
                {
                    // Same detail lines as for sales, but for accounts with refunds, shown
                    // negated.
                    if ((double)x.DEBIT != 0)
                    {
                        string definition = "";
                        if ((int)x.BANKACCREF != 0)
                        {
                            using (var db = new DBEntities())
                            {
                                definition = (db.Bankacc.Find((int)x.BANKACCREF)).DEFINITION_;
                            }
                        }
                        gkData.Add(new gridCalc
                        {
                            col1 = "-> " + definition,
                            col2 = x.DEBIT * -1,
                            col3 = 0,
                            col4 = 0,
                            col5 = 0,
                            col6 = 0,
                            col7 = 0
                        });
                    }
                }
            }
            // The manual rows appear only when a manual cash or card amount is nonzero.
            if (cashTotalsMan.CREDIT != 0 || accountTotalsMan.CREDIT != 0)
            {
                gridCalc i8 = new gridCalc();
                i8.col1 = "Manuel Tahsilat";
                i8.col2 = cashTotalsMan.CREDIT;
                i8.col3 = accountTotalsMan.CREDIT;
                i8.col4 = 0;
                i8.col5 = 0;
                i8.col6 = 0;
                i8.col7 = cashTotalsMan.CREDIT + accountTotalsMan.CREDIT;
                gkData.Add(i8);
            }
            if (cashTotalsMan.DEBIT != 0 || accountTotalsMan.DEBIT != 0)
            {
                gridCalc i10 = new gridCalc();
                i10.col1 = "Manuel Ödeme";
                // Manual payments are negated like returns. Cash 30 and card 10 give -30, -10 and
                // a row total of -40.
                i10.col2 = cashTotalsMan.DEBIT * -1;
                i10.col3 = accountTotalsMan.DEBIT * -1;
                i10.col4 = 0;
                i10.col5 = 0;
                i10.col6 = 0;
                i10.col7 = (cashTotalsMan.DEBIT + accountTotalsMan.DEBIT) * -1;
                gkData.Add(i10);
            }
            // A cancel row appears only when the totals object exists and its CREDIT is nonzero;
            // it is negated into both col2 and col7.
            dynamic cancelTotals = GetCancelTotals(slsmanId, nerClfiche, nerKslines);
            if (cancelTotals != null && cancelTotals.CREDIT != 0)
            {
                gridCalc i18 = new gridCalc();
                i18.col1 = "Satış İptal";
                i18.col2 = cancelTotals.CREDIT * -1;
                i18.col3 = 0;
                i18.col4 = 0;
                i18.col5 = 0;
                i18.col6 = 0;
                i18.col7 = cancelTotals.CREDIT * -1;
                gkData.Add(i18);
            }

            // The total skips "->" rows so their amounts are not counted twice. A sales total of
            // 150, returns of -20 and one detail line of 50 give 130.
            gkData.Add(new gridCalc()
            {
                col1 = "Toplam",
                col2 =
                    gkData.Where(x => !x.col1.StartsWith("->")).Sum(x => x.col2),
                col3 =
                    gkData.Where(x => !x.col1.StartsWith("->")).Sum(x => x.col3),
                col4 =
                    gkData.Where(x => !x.col1.StartsWith("->")).Sum(x => x.col4),
                col5 =
                    gkData.Where(x => !x.col1.StartsWith("->")).Sum(x => x.col5),
                col6 =
                    gkData.Where(x => !x.col1.StartsWith("->")).Sum(x => x.col6),
                col7 =
                gkData.Where(x => !x.col1.StartsWith("->")).Sum(x => x.col7)
            });
            dataGridView1.DataSource = gkData.ToList();

            {
                dynamic cs = null;
                dynamic cx;
                using (DBEntities db = new DBEntities())
                {
                    // Counts every invoice of the four TRCODEs in the range, without the GENEXP3
                    // filter used for column 4: 7 and 8 are counted as sales, 2 and 3 as returns.
                    cs = db.Invoice
                           .AsNoTracking()
                           .Where(x => new short[] { 2, 3, 7, 8 }.Contains(x.TRCODE) &&
                                         x.SALESMANREF.Equals(slsmanId))
                           .Where(enter)
                           .GroupBy(x => x.SALESMANREF)
                           .Select(g => new
                           {
                               CREDITCOUNT = g.Count(c => new short[] { 7, 8 }.Contains(c.TRCODE)),
                               DEBITCOUNT = g.Count(c => new short[] { 2, 3 }.Contains(c.TRCODE))
                           })
                           .FirstOrDefault();
                }

                {
                    cx = null;
                    using (DBEntities db = new DBEntities())
                    {
                        // Same count restricted to CANCELLED == 1, so these counts are a subset of
                        // the ones in cs.
                        cx = db.Invoice
                               .AsNoTracking()
                               .Where(x => new short[] { 2, 3, 7, 8 }.Contains(x.TRCODE) &&
                                             x.SALESMANREF.Equals(slsmanId) &&
                                             x.CANCELLED == 1)
                               .Where(enter)
                               .GroupBy(x => x.SALESMANREF)
                               .Select(g => new
                               {
                                   CREDITCOUNT = g.Count(c => new short[] { 7, 8 }.Contains(c.TRCODE)),
                                   DEBITCOUNT = g.Count(c => new short[] { 2, 3 }.Contains(c.TRCODE))
                               })
                           .FirstOrDefault();
                    }
                    RecordCount(cs, cx);
                    dataGridView1.Refresh();
                }
            }
        }
    }

    /// <summary>
    /// One row of the cash report: the title, the amounts by source (col2 to col6) and the row total (col7).
    /// </summary>
    public class gridCalc
    {
        public string col1 { get; set; }
        /// <summary>
        /// col2 holds the cash lines, col3 the card slips, col4 the invoices, col5 the unbilled
        /// stock slips and col6 the bank slips.
        /// </summary>
        public double col2 { get; set; }
        public double col3 { get; set; }
        public double col4 { get; set; }
        public double col5 { get; set; }
        public double col6 { get; set; }
        public double col7 { get; set; }
    }
}
