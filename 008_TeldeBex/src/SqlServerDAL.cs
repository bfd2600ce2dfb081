/*
 * Builds an in-memory DataSet whose tables mirror the public properties of a fixed set of record
 * classes, one table per supported enumTables value, and shares it through a lazily created
 * instance. The constructor fills the schema through SetDataShema. That method picks a class for
 * each enum value, turns the class's properties into columns with objectToDataTable, adds an int
 * RECORDSTATUS column and names the table after the enum member. Callers read the result with
 * GetDataShema. Calling SetDataShema again replaces the whole DataSet with a fresh, empty-rowed
 * one.
 */
using System;
using System.Data;

namespace TeldeBex
{
    public class SqlServerDAL
    {
        DataSet objDataSet;
        /// <summary>
        /// Shared instance handed out by GetInstance, null until the first call.
        /// </summary>
        static SqlServerDAL objSqlServerDAL;

        public SqlServerDAL()
        {
            // The schema is built here, so every instance already holds its tables before any
            // other member is used.
            SetDataShema();
        }

        /// <summary>
        /// Returns the held DataSet reference itself, so rows or tables a caller adds are seen by
        /// every other holder of this instance.
        /// </summary>
        public DataSet GetDataShema()
        {
            return objDataSet;
        }

        /// <summary>
        /// The first call creates the instance, which also builds the schema. Later calls return
        /// that same object.
        /// </summary>
        public static SqlServerDAL GetInstance()
        {
            if (objSqlServerDAL == null)
            {
                objSqlServerDAL = new SqlServerDAL();
            }

            return objSqlServerDAL;
        }

        public int SetDataShema()
        {
            objDataSet = new DataSet();
            
            // An enum value that matches none of the branches below leaves objSchema null and
            // produces no table.
            foreach (enumTables tmpTab in Enum.GetValues(typeof(enumTables)))
            {
                DataTable objSchema = null;
                if (tmpTab.Equals(enumTables.INVOICE))
                    objSchema = objectToDataTable(new Invoice());
                if (tmpTab.Equals(enumTables.STFICHE))
                    objSchema = objectToDataTable(new Stfiche());
                if (tmpTab.Equals(enumTables.PAYTRANS))
                    objSchema = objectToDataTable(new Paytrans());
                if (tmpTab.Equals(enumTables.STLINE))
                    objSchema = objectToDataTable(new Stline());
                if (tmpTab.Equals(enumTables.CLFLINE))
                    objSchema = objectToDataTable(new Clfline());
                if (tmpTab.Equals(enumTables.EARCHIVEDET))
                    objSchema = objectToDataTable(new EArchivedet());
                if (tmpTab.Equals(enumTables.CLFICHE))
                    objSchema = objectToDataTable(new Clfiche());
                if (tmpTab.Equals(enumTables.KSLINES))
                    objSchema = objectToDataTable(new Kslines());
                if (tmpTab.Equals(enumTables.ORFICHE))
                    objSchema = objectToDataTable(new Orfiche());
                if (tmpTab.Equals(enumTables.ORFLINE))
                    objSchema = objectToDataTable(new Orfline());
                if (tmpTab.Equals(enumTables.CLCARD))
                    objSchema = objectToDataTable(new Clcard());
                if (tmpTab.Equals(enumTables.ITEMS))
                    objSchema = objectToDataTable(new Items());
                if (tmpTab.Equals(enumTables.ITMUNITA))
                    objSchema = objectToDataTable(new Itmunita());
                if (tmpTab.Equals(enumTables.UNITBARCODE))
                    objSchema = objectToDataTable(new UnitBarcode());
                if (tmpTab.Equals(enumTables.PRCLIST))
                    objSchema = objectToDataTable(new Prclist());
                if (tmpTab.Equals(enumTables.PRCLSTDIV))
                    objSchema = objectToDataTable(new Prclstdiv());
                if (tmpTab.Equals(enumTables.DEFNFLDSCARDV))
                    objSchema = objectToDataTable(new Defnfldscardv());
                if (tmpTab.Equals(enumTables.QPRODUCT))
                    objSchema = objectToDataTable(new Qproduct());
                if (tmpTab.Equals(enumTables.QPRODLINE))
                    objSchema = objectToDataTable(new Qprodline());
                if (tmpTab.Equals(enumTables.DEMANDFICHE))
                    objSchema = objectToDataTable(new Demandfiche());
                if (tmpTab.Equals(enumTables.DEMANDLINE))
                    objSchema = objectToDataTable(new Demandline());
                if (tmpTab.Equals(enumTables.BNFICHE))
                    objSchema = objectToDataTable(new Bnfiche());
                if (tmpTab.Equals(enumTables.BNFLINE))
                    objSchema = objectToDataTable(new Bnfline());
                if (tmpTab.Equals(enumTables.SLTRANS))
                    objSchema = objectToDataTable(new Sltrans());
                if (tmpTab.Equals(enumTables.STCOMPLN))
                    objSchema = objectToDataTable(new Stcompln());
                if (tmpTab.Equals(enumTables.CHARCODE))
                    objSchema = objectToDataTable(new Charcode());
                if (tmpTab.Equals(enumTables.CHARVAL))
                    objSchema = objectToDataTable(new Charval());
                if (tmpTab.Equals(enumTables.CHARASGN))
                    objSchema = objectToDataTable(new Charasgn());

                // A class with no public properties yields a table with zero columns; it is
                // skipped rather than added with only RECORDSTATUS.
                if (objSchema != null && objSchema.Columns.Count > 0)
                {
                    objSchema.Columns.Add(new DataColumn { ColumnName = "RECORDSTATUS", DataType = typeof(int) });
                    // The table name is the enum member name, e.g. enumTables.INVOICE gives a
                    // table named "INVOICE".
                    objSchema.TableName = tmpTab.ToString();
                    // DataSet.Tables.Add throws if a table with the same name is already present.
                    objDataSet.Tables.Add(objSchema);
                }
            }


            // Returns 1 on every completed run; failures surface as exceptions instead.
            return 1;
        }

        /// <summary>
        /// Only the argument's runtime type is used. Each public instance property becomes one
        /// column of the same name. A Nullable&lt;T&gt; property is unwrapped to T because
        /// DataColumn does not take Nullable types, e.g. an int? Amount becomes an Int32 column
        /// Amount whose missing values are stored as DBNull.
        /// </summary>
        internal static DataTable objectToDataTable(dynamic Nesne)
        {
            
            DataTable dt = new DataTable();

            foreach (System.Reflection.PropertyInfo propInfo in Nesne.GetType().GetProperties())
            {
                if (propInfo.PropertyType.IsGenericType && propInfo.PropertyType.GetGenericTypeDefinition() == typeof(Nullable<>))
                {
                    dt.Columns.Add(propInfo.Name, propInfo.PropertyType.GetGenericArguments()[0]);
                }
                else
                {
                    dt.Columns.Add(propInfo.Name, propInfo.PropertyType);
                }
            }
            return dt;

        }
    }
}
