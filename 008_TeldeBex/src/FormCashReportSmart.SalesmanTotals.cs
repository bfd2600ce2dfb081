/*
 * Computes one salesman's cash and credit sums for the report by querying two tables, each method
 * opening its own DBEntities context and reading without change tracking. Both filter to the
 * salesman in slsmanId, apply a shared predicate field, group by SALESMANREF and take the single
 * group. Each returns an anonymous object through dynamic and substitutes zeros when no rows
 * match, so callers read the named properties without a null check.
 */
using System;
using System.Data;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Windows.Forms;
using Newtonsoft.Json;
using System.Data.Entity;
using Cursor = System.Windows.Forms.Cursor;
using System.Linq.Expressions;

namespace TeldeBex
{
    public partial class FormCashReportSmart : Form
    {
        private sealed partial class SalesmanTotalsQuery
        {
            internal dynamic GetCashTotals(string specode)
            {
                // Starts from an always-true predicate so either branch can AND its condition onto
                // it; a null specode throws at the Contains call.
                Expression<Func<Kslines, bool>> specodePredicate = PredicateBuilder.True<Kslines>();
                // A code containing MANUEL keeps only rows with exactly that code; any other code
                // drops rows coded exactly MANUEL.
                if (specode.Contains("MANUEL"))
                {
                    specodePredicate = PredicateBuilder.And(specodePredicate, x => x.SPECODE == specode);
                }
                else
                {
                    specodePredicate = PredicateBuilder.And(specodePredicate, x => x.SPECODE != "MANUEL");
                }

                dynamic totals = null;
                using (var db = new DBEntities())
                {
                    // Trcode 11 rows feed CREDIT and trcode 12 rows feed DEBIT in the same grouped
                    // pass.
                    totals = db.Kslines.AsNoTracking()
                        .Where(x => new short[] { 11, 12 }.Contains(x.TRCODE) && x.SALESMANREF.Equals(slsmanId))
                        .Where(predicateForKslines)
                        .Where(specodePredicate)
                        .GroupBy(x => x.SALESMANREF)
                        .Select(g => new
                        {
                            CREDIT = g.Sum(c => c.TRCODE.Equals(11) ? (double?)c.AMOUNT : value),
                            DEBIT = g.Sum(c => c.TRCODE.Equals(12) ? (double?)c.AMOUNT : value)
                        })
                        .FirstOrDefault();

                    // FirstOrDefault yields null when no rows matched; the zero object keeps the
                    // same property names so dynamic access still works.
                    if (totals == null)
                    {
                        totals = new { CREDIT = 0d, DEBIT = 0d };
                    }
                }
                return totals;
            }

            internal dynamic GetCreditTotals()
            {
                dynamic totals = null;
                using (var db = new DBEntities())
                {
                    // The Where keeps only trcode 70, so CREDITCOUNT equals the number of rows in
                    // the group.
                    totals = db.Clfiche.AsNoTracking()
                        .Where(x => new short[] { 70 }.Contains(x.TRCODE) && x.CANCELLED == 1 && x.SALESMANREF.Equals(slsmanId))
                        .Where(predicateForClfiche)
                        .GroupBy(x => x.SALESMANREF)
                        .Select(g => new
                        {
                            CREDIT = g.Sum(c => c.CREDIT),
                            CREDITCOUNT = g.Count(c => new short[] { 70 }.Contains(c.TRCODE))
                        })
                        .FirstOrDefault();

                    // Same zero fallback, with an integer count.
                    if (totals == null)
                    {
                        totals = new { CREDIT = 0d, CREDITCOUNT = 0 };
                    }
                }
                return totals;
            }
        }
    }
}
