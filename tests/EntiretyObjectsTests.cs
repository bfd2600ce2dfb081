using System;
using System.Collections.Generic;
using System.Data;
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
        // enum order, each with LOGICALREF and a column named after the table.
        static void LoadSchema(bool login)
        {
            var shema = new DataSet();
            foreach (string name in Enum.GetNames(typeof(enumTables)))
            {
                var t = shema.Tables.Add(name);
                t.Columns.Add("LOGICALREF", typeof(int));
                t.Columns.Add(name + "_COL", typeof(string));
            }
            typeof(SqlServerDAL).GetField("srContainer", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(SqlServerDAL.GetInstance(), shema);
            EntiretyApplication.isLogin = login;
        }

        public void Dispose()
        {
            EntiretyApplication.isLogin = false;
            typeof(SqlServerDAL).GetField("srContainer", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(SqlServerDAL.GetInstance(), null);
        }

        [Fact]
        public void NewDataObjectTakesItsHeaderAndLinesFromTheSchema()
        {
            var app = new EntiretyApplication();
            LoadSchema(true);
            IData slip = app.NewDataObject(DataObjectType.doMaterialSlip);
            slip.New();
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

            var expected = new Dictionary<DataObjectType, string> {
                { DataObjectType.doPurchDispatch, "STFICHE" }, { DataObjectType.doSalesOrderSlip, "ORFICHE" },
                { DataObjectType.doSalesInvoice, "INVOICE" }, { DataObjectType.doARAPVoucher, "CLFICHE" },
                { DataObjectType.doSafeDepositTrans, "KSLINES" }, { DataObjectType.doCQPnRoll, "CSROLL" },
                { DataObjectType.doDemand, "DEMANDFICHE" } };
            foreach (var e in expected)
                Assert.Equal(e.Value, ((Data)app.NewDataObject(e.Key)).table.TableName);
        }

        [Fact]
        public void WithoutLoginADataObjectHasNoSchema()
        {
            var app = new EntiretyApplication();
            LoadSchema(false);
            IData slip = app.NewDataObject(DataObjectType.doMaterialSlip);
            Assert.Throws<NullReferenceException>(() => slip.New());
        }

        [Fact]
        public void LoginExRefusesAKeyOutsideTheListAndAListedKeyWithoutActivation()
        {
            var app = new EntiretyApplication();
            foreach (int key in new[] { 1, 4535102 })
            {
                Assert.Throws<KeyNotFoundException>(() => app.LoginEx("LOGO", "", 1, 1, key));
                Assert.False(EntiretyApplication.isLogin);
            }
        }

        [Fact]
        public void FieldReadsDbNullAsZeroOrEmptyAndReportsEachSet()
        {
            var f = new Field { Name = "PRICE", Value = DBNull.Value };
            Assert.Equal("", f.AsString);
            Assert.Equal(0, f.AsInteger);
            Assert.Equal(0d, f.AsFloat);
            f.Value = "12";
            Assert.Equal(12, f.AsInteger);
            Assert.Equal(12d, f.AsFloat);
            f.Value = "x";
            Assert.Throws<FormatException>(() => f.AsInteger);

            var seen = new List<string>();
            f.OnChanged += (s, e) => seen.Add(e.PropertyName + "=" + e.objValue);
            f.AsFloat = 2;
            f.Value = 2d;
            Assert.Equal(new[] { "PRICE=2", "PRICE=2" }, seen);
        }

        [Fact]
        public void FieldsRouteTableNamesToTheirSlotsAndDelete()
        {
            var r = new Fields();
            Assert.Equal(Enum.GetNames(typeof(enumTables)), r.TList.Select(t => t.Name));
            var code = new Field { Name = "CODE" };
            r.Add(code);
            r.Add(new Field { Name = "ITMUNITA", Value = "a column" });
            Assert.Same(code, r.DBFieldByName("CODE"));
            Assert.Equal(0, r.DBFieldByName("ITMUNITA").Value);
            Assert.Null(r.FindField("NONE"));
            r.Delete(code);
            Assert.Null(r.FindField("CODE"));
        }

        [Fact]
        public void RoundToNearestTakesFivesAwayFromZeroInAnyCultureAndTimeCalcPacksBothWays()
        {
            var d = new Data(DataObjectType.doMaterial);
            var saved = Thread.CurrentThread.CurrentCulture;
            try
            {
                foreach (var c in new[] { CultureInfo.InvariantCulture, new CultureInfo("tr-TR") })
                {
                    Thread.CurrentThread.CurrentCulture = c;
                    Assert.Equal(2.35, d.RoundToNearest(2.345, 2), 10);
                    Assert.Equal(-2.35, d.RoundToNearest(-2.345, 2), 10);
                    Assert.Equal(2.34, d.RoundToNearest(2.344, 2), 10);
                    Assert.Equal(7.5, d.RoundToNearest(7.5, 2));
                }
            }
            finally { Thread.CurrentThread.CurrentCulture = saved; }
            Assert.Equal(169742080, d.TimeCalc("10:30:15"));
            Assert.Equal(-1, d.TimeCalc("10:3"));
            Assert.Equal("10:30", d.TimeCalc(169742080));
        }

        public class Row
        {
            public string Code { get; set; }
            public int Qty { get; set; }
        }

        [Fact]
        public void MyExtentionMapsListsToTablesAndTablesToLists()
        {
            DataTable t = new List<Row> { new Row { Code = "A", Qty = 2 } }.ToDataTable();
            Assert.Equal(new[] { "Code", "Qty" }, t.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
            Assert.Equal("2", t.Rows[0]["Qty"]);
            Assert.Empty(new List<Row>().ToDataTable().Columns);

            var typed = new DataTable();
            typed.Columns.Add("Code");
            typed.Columns.Add("Qty", typeof(int));
            typed.Columns.Add("Other");
            typed.Rows.Add("B", 3, "x");
            typed.Rows.Add(DBNull.Value, 4, "y");
            var back = typed.ToCollection<Row>();
            Assert.Equal(new[] { "B", null }, back.Select(r => r.Code));
            Assert.Equal(new[] { 3, 4 }, back.Select(r => r.Qty));
        }
    }
}
