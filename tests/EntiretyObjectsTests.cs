using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using EntiretyObjects;
using Xunit;

namespace EnterpriseApplications.Tests
{
    public class EntiretyObjectsTests : IDisposable
    {
        // Gives the DAL the schema that SqlServerDAL.Login loads: one table per enumTables member, in
        // enum order, each with LOGICALREF and a column named after the table; logged in.
        static void LoadSchema()
        {
            var shema = new DataSet();
            foreach (string name in Enum.GetNames(typeof(enumTables)))
            {
                var t = shema.Tables.Add(name);
                t.Columns.Add("LOGICALREF", typeof(int));
                t.Columns.Add(name + "_COL", typeof(string));
            }
            // GetField returns null if the private field name no longer matches, and SetValue then
            // throws NullReferenceException, so the test fails at once rather than running against
            // no schema.
            typeof(SqlServerDAL).GetField("srContainer", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(SqlServerDAL.GetInstance(), shema);
            EntiretyApplication.isLogin = true;
        }

        /// <summary>
        /// xUnit disposes the class after each test, so a test that never calls LoadSchema starts
        /// with no schema and isLogin false; the LoginEx test relies on that.
        /// </summary>
        public void Dispose()
        {
            EntiretyApplication.isLogin = false;
            typeof(SqlServerDAL).GetField("srContainer", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(SqlServerDAL.GetInstance(), null);
        }

        [Fact]
        public void NewDataObjectTakesItsHeaderAndLinesFromTheSchema()
        {
            var app = new EntiretyApplication();
            LoadSchema();
            IData slip = app.NewDataObject(DataObjectType.doMaterialSlip);
            slip.New();
            // A new header's schema columns start as DBNull, and LOGICALREF keeps the column's int
            // type.
            Assert.Equal(DBNull.Value, slip.DataFields.DBFieldByName("STFICHE_COL").Value);
            Assert.Equal(typeof(int), slip.DataFields.DBFieldByName("LOGICALREF").Type);

            IDataFields lines = slip.DataFields.DBFieldByName("STLINE").Lines;
            lines.AppendLine();
            lines.AppendLine();
            lines[1].DBFieldByName("STLINE_COL").Value = "second";
            Assert.Equal(2, lines.RecordCount);
            Assert.Equal(new[] { "", "second" }, lines.GetFields().Select(l => l.DBFieldByName("STLINE_COL").AsString));
            IDataFields sub = lines[0].DBFieldByName("SLTRANS").Lines;
            sub.AppendLine();
            Assert.NotNull(sub[0].DBFieldByName("SLTRANS_COL"));
            Assert.Equal(0, lines[1].DBFieldByName("SLTRANS").Lines.RecordCount);

            // Each object type must open its own header table, read back through Data's table
            // field.
            var expected = new Dictionary<DataObjectType, string> {
                { DataObjectType.doPurchDispatch, "STFICHE" }, { DataObjectType.doSalesOrderSlip, "ORFICHE" },
                { DataObjectType.doSalesInvoice, "INVOICE" }, { DataObjectType.doARAPVoucher, "CLFICHE" },
                { DataObjectType.doSafeDepositTrans, "KSLINES" }, { DataObjectType.doCQPnRoll, "CSROLL" },
                { DataObjectType.doDemand, "DEMANDFICHE" } };
            foreach (var e in expected)
                Assert.Equal(e.Value, ((Data)app.NewDataObject(e.Key)).table.TableName);
        }

        [Fact]
        public void LoginExRefusesAKeyOutsideTheListAndAListedKeyWithoutActivation()
        {
            var app = new EntiretyApplication();
            // 4535102 is on the key list and 1 is not. The hidden string lookup throws
            // KeyNotFoundException for every id, so both keys end in that exception with isLogin
            // still false.
            foreach (int key in new[] { 1, 4535102 })
            {
                Assert.Throws<KeyNotFoundException>(() => app.LoginEx("LOGO", "", 1, 1, key));
                Assert.False(EntiretyApplication.isLogin);
            }
        }

        [Fact]
        public void RoundToNearestTakesFivesAwayFromZeroInAnyCulture()
        {
            var d = new Data(DataObjectType.doMaterial);
            // CurrentCulture belongs to the thread, which xUnit may reuse, so the finally block
            // puts it back.
            var saved = Thread.CurrentThread.CurrentCulture;
            try
            {
                // tr-TR writes a comma as its decimal separator, so running under both cultures
                // shows whether rounding depends on culture-formatted text.
                foreach (var c in new[] { CultureInfo.InvariantCulture, new CultureInfo("tr-TR") })
                {
                    Thread.CurrentThread.CurrentCulture = c;
                    // 2.345 to two places gives 2.35 and -2.345 gives -2.35, halves going away
                    // from zero. 2.344 stays 2.34, and 7.5, with fewer places than asked, comes
                    // back unchanged. The precision of 10 absorbs binary representation error.
                    Assert.Equal(2.35, d.RoundToNearest(2.345, 2), 10);
                    Assert.Equal(-2.35, d.RoundToNearest(-2.345, 2), 10);
                    Assert.Equal(2.34, d.RoundToNearest(2.344, 2), 10);
                    Assert.Equal(7.5, d.RoundToNearest(7.5, 2));
                }
            }
            finally { Thread.CurrentThread.CurrentCulture = saved; }
        }
    }

    // Behind the licence check: the session is set up as LoginEx leaves it (the DAL logged in to firm 001,
    // period 01, isLogin set), on the SQL Server stand-in with 008_TeldeBex/Database's schema.
    public class EntiretyObjectsPostTests : IDisposable
    {
        /// <summary>
        /// Connect runs in the static initializer, so the connection and the L_USER insert happen
        /// once for the class, not once per test.
        /// </summary>
        static readonly SqlServerDAL Dal = Connect();

        static SqlServerDAL Connect()
        {
            new EntiretyApplication().ConnectionEx("TEST", "TEST", "LOGO", "127.0.0.1,14330");
            Assert.True(EntiretyApplication.objSqlServerDAL.Open());
            // User NR 7 with code TEST is what Login("TEST", ...) and the history check's user 7
            // and CHANGED_USER 'TEST' refer to.
            EntiretyApplication.objSqlServerDAL.PutDataTable("INSERT INTO L_USER (NR, CODE) VALUES (@nr, @code)", new SqlParameter("@nr", 7), new SqlParameter("@code", "TEST"));
            return EntiretyApplication.objSqlServerDAL;
        }

        public EntiretyObjectsPostTests()
        {
            // Runs before every test, so a test that logs in to firm 99 does not leave the next
            // test off firm 001.
            Assert.True(Dal.Login("TEST", "", 1, 1));
            EntiretyApplication.isLogin = true;
        }

        public void Dispose()
        {
            EntiretyApplication.isLogin = false;
        }

        // A card as the item imports build it, with temporary refs (90s) that Post must replace:
        // two units, a barcode on the second, two prices with their division lines, a definable-fields line.
        static IData NewCard(string code, string barcode)
        {
            // The refs 99 (item), 91 and 92 (units) and 95 and 96 (prices) are temporary. Child
            // rows point at them through ITEMREF, ITMUNITAREF and PARENTPRCREF, so Post has to
            // rewrite those references with the new keys.
            IData card = new EntiretyApplication().NewDataObject(DataObjectType.doMaterial);
            card.New();
            card.DataFields.DBFieldByName("LOGICALREF").Value = 99;
            card.DataFields.DBFieldByName("CARDTYPE").Value = 1;
            card.DataFields.DBFieldByName("CODE").Value = code;
            card.DataFields.DBFieldByName("VAT").Value = 20d;
            IDataFields units = card.DataFields.DBFieldByName("ITMUNITA").Lines;
            for (int u = 0; u < 2; u++)
            {
                units.AppendLine();
                units[u].DBFieldByName("LOGICALREF").Value = 91 + u;
                units[u].DBFieldByName("ITEMREF").Value = 99;
                units[u].DBFieldByName("LINENR").Value = u + 1;
            }
            IDataFields barcodes = units[1].DBFieldByName("UNITBARCODE").Lines;
            barcodes.AppendLine();
            barcodes[0].DBFieldByName("ITMUNITAREF").Value = 92;
            barcodes[0].DBFieldByName("ITEMREF").Value = 99;
            barcodes[0].DBFieldByName("BARCODE").Value = barcode;
            IDataFields prices = card.DataFields.DBFieldByName("PRCLIST").Lines;
            for (int p = 0; p < 2; p++)
            {
                prices.AppendLine();
                prices[p].DBFieldByName("LOGICALREF").Value = 95 + p;
                prices[p].DBFieldByName("CARDREF").Value = 99;
                prices[p].DBFieldByName("PRICE").Value = p == 0 ? 12.5 : 0d;
                // PTYPE is 2 for the 12.5 price and 1 for the zero price, so ORDER BY PTYPE DESC
                // returns 12.5 first.
                prices[p].DBFieldByName("PTYPE").Value = 2 - p;
                IDataFields div = prices[p].DBFieldByName("PRCLSTDIV").Lines;
                div.AppendLine();
                div[0].DBFieldByName("PARENTPRCREF").Value = 95 + p;
                div[0].DBFieldByName("DIVCODES").Value = "-1";
            }
            IDataFields defn = card.DataFields.DBFieldByName("DEFNFLDSCARDV").Lines;
            defn.AppendLine();
            defn[0].DBFieldByName("MODULENR").Value = 6;
            defn[0].DBFieldByName("OWNERREF").Value = 0;
            defn[0].DBFieldByName("RECORDSTATUS").Value = 0;
            return card;
        }

        [Fact]
        public void APostedMaterialCardReadsBackWithItsNewKeys()
        {
            IData card = NewCard("EO-001", "8690000000011");
            card.Post();
            Assert.Equal("", card.ErrorMessage);
            // After Post, the header's LOGICALREF holds the database key in place of 99.
            int item = card.DataFields.DBFieldByName("LOGICALREF").AsInteger;
            Assert.NotEqual(99, item);
            Assert.Equal("EO-001", Dal.SQLSingleReturnStr("SELECT CODE FROM LOGO..LG_001_ITEMS WHERE LOGICALREF=" + item));
            DataTable units = Dal.GetDataTable("SELECT LOGICALREF FROM LG_001_ITMUNITA WHERE ITEMREF=" + item + " ORDER BY LINENR");
            Assert.Equal(2, units.Rows.Count);
            DataTable barcode = Dal.GetDataTable("SELECT ITMUNITAREF, BARCODE FROM LG_001_UNITBARCODE WHERE ITEMREF=" + item);
            // The barcode was attached to units[1] under temporary ref 92, so it must now point at
            // the second unit's new key.
            Assert.Equal(units.Rows[1]["LOGICALREF"], barcode.Rows[0]["ITMUNITAREF"]);
            Assert.Equal("8690000000011", barcode.Rows[0]["BARCODE"]);
            DataTable prices = Dal.GetDataTable("SELECT P.PRICE FROM LG_001_PRCLIST P JOIN LG_001_PRCLSTDIV D ON D.PARENTPRCREF = P.LOGICALREF WHERE P.CARDREF=" + item + " ORDER BY P.PTYPE DESC");
            Assert.Equal(new[] { 12.5, 0 }, prices.Rows.Cast<DataRow>().Select(r => (double)r["PRICE"]));
            Assert.Equal(12.5, Dal.SQLSingleReturnDouble("SELECT MAX(PRICE) FROM LG_001_PRCLIST WHERE CARDREF=" + item));
            Assert.Equal(1, Dal.SQLSingleReturnInt("SELECT COUNT(*) FROM LG_001_DEFNFLDSCARDV WHERE OWNERREF=" + item));
        }

        [Fact]
        public void ALineThatFailsRollsTheWholeCardBack()
        {
            IData card = NewCard("EO-002", "8690000000028");
            // An unknown column on the second price line makes that insert fail. The error names
            // LG_001_PRCLIST, the item's LOGICALREF drops to 0, and the item and barcode rows
            // written before the failure are gone.
            card.DataFields.DBFieldByName("PRCLIST").Lines[1].Add(new Field { Name = "NOSUCHCOLUMN", Value = 1, Type = typeof(int) });
            card.Post();
            Assert.Contains("LG_001_PRCLIST", card.ErrorMessage);
            Assert.Equal(0, card.DataFields.DBFieldByName("LOGICALREF").AsInteger);
            Assert.Equal(0, Dal.SQLSingleReturnInt("SELECT COUNT(*) FROM LG_001_ITEMS WHERE CODE='EO-002'"));
            Assert.Equal(0, Dal.SQLSingleReturnInt("SELECT COUNT(*) FROM LG_001_UNITBARCODE WHERE BARCODE='8690000000028'"));
        }

        [Fact]
        public void LoginTakesTheRequestedDivisionAndRefusesAFirmWithoutARow()
        {
            // Firm 1 gets two division rows, named '2' and '1'. Login must report division "01",
            // and firm 99, with no row, must be refused. The finally block deletes the rows even
            // when an assert fails.
            Dal.PutDataTable("INSERT INTO L_FIRMDMN (LR_FIRM_NUMBER, NAME) VALUES (1, '2'), (1, '1')");
            try
            {
                Assert.True(Dal.Login("TEST", "", 1, 1));
                Assert.Equal("01", Dal.GetDefinition.FirmInfo.Firmdnmnr);
                Assert.False(Dal.Login("TEST", "", 99, 1));
            }
            finally { Dal.PutDataTable("DELETE FROM L_FIRMDMN"); }
            Assert.Equal("TEST", Dal.GetDataTable(Dal.SQLInfo("CODE", "L_USER", "NR = 7", "")).Rows[0][0]);
            // SQLInfo takes columns, table, a where clause and an order; with an empty where
            // clause it must still build a query that runs.
            Assert.NotNull(Dal.GetDataTable(Dal.SQLInfo("CODE", "L_USER", "", "NR")));
        }

        [Fact]
        public void TheDocumentNumberAdvancesWithCarryAndHistoryIsWritten()
        {
            // Deleting first makes every run start again from A98.
            Dal.PutDataTable("DELETE FROM L_SPECODES WHERE SPECODE='NEXT_2'");
            Dal.PutDataTable("INSERT INTO L_SPECODES (FIRMNR, MODULENR, CODETYPE, SPECODETYPE, SPECODE, SPE_USERNAME, FILLDESC, BEGDATE, ENDDATE) " +
                "VALUES (1, 44, 3, 0, 'NEXT_2', 7, @no, @beg, @end)", new SqlParameter("@no", "A98"),
                new SqlParameter("@beg", DateTime.Today.AddYears(-1)), new SqlParameter("@end", DateTime.Today.AddYears(1)));
            // Each call stores and returns the next number: A98 gives A99, then B00, the digit
            // overflow carrying into the letter.
            Assert.Equal("A99", Dal.Set_MaxFicheNum(44, 3, 2, null, null));
            Assert.Equal("B00", Dal.Set_MaxFicheNum(44, 3, 2, null, null));
            Assert.Equal("B00", (string)Dal.Get_MaxFicheNum(44, 3, 2)["FILLDESC"]);
            // in the DAL's transaction the number is taken and given back with it
            SqlTransaction tx = Dal.BeginTransaction();
            Assert.Equal("B01", Dal.Set_MaxFicheNum(44, 3, 2, null, null));
            tx.Rollback();
            Assert.Equal("B00", (string)Dal.Get_MaxFicheNum(44, 3, 2)["FILLDESC"]);
            // "99" steps to "00", keeping its two-character width.
            Assert.Equal("00", Dal.Numarator("99"));

            // Comparing counts before and after keeps history rows from earlier runs from
            // mattering. HistoryIns must not answer -1.
            string written = "SELECT COUNT(*) FROM LG_001_CAPI_HISTORY WHERE DATA_REFERENCE=5 AND CHANGED_USER='TEST'";
            int before = Dal.SQLSingleReturnInt(written);
            Assert.NotEqual(-1, Dal.HistoryIns("TEST", 1, 5, 7, Dal.GetConnection(), null));
            Assert.Equal(before + 1, Dal.SQLSingleReturnInt(written));
        }
    }
}
