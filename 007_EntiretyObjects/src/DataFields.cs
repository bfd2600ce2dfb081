using System;
using System.Collections.Generic;
using System.Data;
using System.Runtime.InteropServices;

namespace EntiretyObjects.Core_Code
{
    [ClassInterface(ClassInterfaceType.None)]
    public class DataFields : IDataFields
    {
        private string FTableName;
        private List<IFields> FLines = new List<IFields>();

        public DataFields(string TableName)
        {
            FTableName = TableName;
        }

        /// <summary>
        /// Adds a line holding one DBNull field per column of the schema table named like this
        /// sub-table; without that table the line holds only its sub-table slots.
        /// </summary>
        public void AppendLine()
        {
            Fields line = new Fields();
            DataSet shema = EntiretyApplication.objSqlServerDAL == null ? null : EntiretyApplication.objSqlServerDAL.GetDataShema();
            if (shema != null && FTableName != null && shema.Tables.Contains(FTableName))
            {
                foreach (DataColumn o_Column in shema.Tables[FTableName].Columns)
                    line.Add(new Field { Name = o_Column.ColumnName, Value = DBNull.Value, Type = o_Column.DataType });
            }
            FLines.Add(line);
        }

        public int RecordCount
        {
            get { return FLines.Count; }
        }

        public IFields this[int Index]
        {
            get { return FLines[Index]; }
        }

        public IEnumerable<IFields> GetFields()
        {
            return FLines;
        }
    }
}
