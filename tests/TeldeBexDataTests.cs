/*
 * Checks that TeldeBex's DataSet schema matches the EF entity types, and that DBEntities can read
 * every set and add an item in both SERVER and LOCAL work types. The entity types are found by
 * reflection over DBEntities' DbSet properties. Each work type runs in its own AppDomain through
 * TeldeBexDomain, where a Worker sets the work type before first using the context.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data;
using System.Data.Entity;
using System.IO;
using System.Linq;
using System.Reflection;
using TeldeBex;
using TeldeBex.Models;
using Xunit;

namespace EnterpriseApplications.Tests
{
    public class TeldeBexDataTests
    {
        static Type[] Entities()
        {
            // Element types of every DbSet<> property on DBEntities, in the order the properties
            // are returned.
            return typeof(DBEntities).GetProperties().Where(p => p.PropertyType.IsGenericType && p.PropertyType.GetGenericTypeDefinition() == typeof(DbSet<>))
                .Select(p => p.PropertyType.GetGenericArguments()[0]).ToArray();
        }

        [Fact]
        public void TheSchemaBuiltFromTheEntitiesHoldsEachTableWithItsColumns()
        {
            DataSet shema = new TeldeBex.SqlServerDAL().GetDataShema();
            // Keyed by each entity's TableAttribute name; two entities with the same name would
            // throw here.
            var byTable = Entities().ToDictionary(t => t.GetCustomAttribute<TableAttribute>().Name);
            // Schema tables must follow the enumTables names in order, with CSROLL left out.
            Assert.Equal(Enum.GetNames(typeof(EntiretyObjects.enumTables)).Where(n => n != "CSROLL"), shema.Tables.Cast<DataTable>().Select(t => t.TableName));
            // Each table's columns are its entity's property names in the same order, plus a
            // trailing RECORDSTATUS.
            foreach (DataTable table in shema.Tables)
                Assert.Equal(byTable[table.TableName].GetProperties().Select(p => p.Name).Concat(new[] { "RECORDSTATUS" }),
                    table.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
            Assert.Equal(typeof(int), shema.Tables["ITEMS"].Columns["UNITSETREF"].DataType);
        }

        // EF builds DBEntities' model once per AppDomain, from the work type, firm and period of its first use,
        // so each work type runs in a domain of its own, with the program's App.config.
        [Theory]
        [InlineData(workType.SERVER, "LG_001_ITEMS")]
        [InlineData(workType.LOCAL, "ITEMS")]
        public void DBEntitiesReadsEverySetAndWritesAnItemInEachWorkType(workType type, string table)
        {
            var worker = TeldeBexDomain.Create<Worker>(type.ToString());
            string[] read = worker.ReadAndWrite(type, table);
            // Only LOCAL keeps the key 501 given by the caller; in SERVER the stored key differs.
            Assert.Equal(type == workType.LOCAL, read[0] == "501");
            // Exactly one row with the code exists in the expected table, dated today.
            Assert.Equal(new[] { "1", DateTime.Today.ToString("yyyy-MM-dd") }, read.Skip(1));
        }

        public class Worker : MarshalByRefObject
        {
            // Loads every set, adds an item (LOCAL keys are the caller's), and reads it back: its key, how
            // many rows of that code the expected table holds, its date.
            public string[] ReadAndWrite(workType type, string table)
            {
                // Set before the first DBEntities, since the model built on that first use holds
                // for the whole domain.
                FormMain.globalParameters.WorkType = type;
                string code = "DB-" + type;
                using (var db = new DBEntities())
                {
                    foreach (Type entity in Entities())
                        db.Set(entity).AsNoTracking().Load();
                    // Earlier rows with this code are removed, so the count afterwards is 1. The
                    // table name is joined into the SQL, and the code is passed as @p0.
                    db.Database.ExecuteSqlCommand("DELETE FROM " + table + " WHERE CODE = @p0", code);
                    db.Items.Add(new Items { LOGICALREF = 501, CODE = code, CARDTYPE = 1, CAPIBLOCK_CREADEDDATE = DateTime.Today });
                    db.SaveChanges();
                }
                // A fresh context reads back from the database, not from the first context's
                // tracked entity.
                using (var db = new DBEntities())
                {
                    Items item = db.Items.AsNoTracking().Single(x => x.CODE == code);
                    int rows = db.Database.SqlQuery<int>("SELECT COUNT(*) FROM " + table + " WHERE CODE = @p0", code).Single();
                    return new[] { item.LOGICALREF.ToString(), rows.ToString(), item.CAPIBLOCK_CREADEDDATE.Value.ToString("yyyy-MM-dd") };
                }
            }
        }
    }
}
