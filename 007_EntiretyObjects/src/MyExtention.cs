/*
 * Converts between lists of objects and DataTables by reflection, matching public property names
 * to column names in both directions.
 */
namespace EntiretyObjects
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using System.Data;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public static class MyExtention
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataTable ToDataTable<T>(this List<T> list)
        {
            DataTable obj = new DataTable();
            // An empty list yields a table with no columns and no rows, since the schema is taken
            // from the first element.
            if (list.Count > 0)
            {
                T local = list.ElementAt<T>(0);
                // Uses the runtime type of the first element, so columns come from that type even
                // when T is a base type.
                Type type = local.GetType();
                PropertyInfo[] properties = type.GetProperties();
                foreach (PropertyInfo info in properties)
                {
                    // No DataType is set, so each column takes the DataColumn default type.
                    obj.Columns.Add(new DataColumn { ColumnName = info.Name });
                }
                foreach (T local2 in list)
                {
                    DataRow row = obj.NewRow();
                    foreach (DataColumn column in obj.Columns)
                    {
                        row[column] = type.GetProperty(column.ColumnName).GetValue(local2, null);
                    }
                    obj.Rows.Add(row);
                }
            }
            return obj;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static  List<T> ToCollection<T>(this DataTable dt)
        {
            List<T> list = new List<T>();
            Type type = typeof(T);
            PropertyInfo[] properties = type.GetProperties();
            List<DataColumn> dtlist = dt.Columns.Cast<DataColumn>().ToList<DataColumn>();
            foreach (DataRow current in dt.Rows)
            {
                // T needs a public parameterless constructor, otherwise CreateInstance throws
                // before any row is read.
                T local = (T)System.Activator.CreateInstance(type);
                PropertyInfo[] infoArray = properties;
                for (int i = 0; i < infoArray.Length; i++)
                {
                    PropertyInfo info = infoArray[i];
                    try
                    {
                        // Properties without a same-named column keep their default value.
                        DataColumn temp = dtlist.Find(c => c.ColumnName == info.Name);
                        if (temp != null)
                        {
                            // Failing assignments such as DBNull into an int property or a
                            // read-only property are swallowed, so for example an Id column
                            // holding DBNull leaves Id at 0.
                            info.SetValue(local, current[info.Name], null);
                        }
                    }
                    catch
                    {
                    }
                }
                list.Add(local);
            }
            return list;
        }
    }

}
