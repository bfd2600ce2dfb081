// Stand-in for Microsoft.Office.Interop.Excel, the COM interop of Microsoft Excel, which these machines cannot have:
// the members FormImportExcell calls (an application that opens a workbook, its sheets, a sheet's used range and
// the range's Value2). The workbook is read with the served ExcelDataReader (.xlsx and .xls); Value2 holds what
// Excel's does: a 1-based array, numbers as double, dates as OLE automation dates, empty cells null.
using System;
using System.Collections.Generic;
using System.IO;
using ExcelDataReader;

namespace Microsoft.Office.Interop.Excel
{
    public class Application
    {
        public bool DisplayAlerts { get; set; } = true;
        public bool ScreenUpdating { get; set; } = true;
        public bool Visible { get; set; }
        public Workbooks Workbooks { get; } = new Workbooks();

        public void Quit()
        {
        }
    }

    public class Workbooks
    {
        public Workbook Open(string Filename)
        {
            var sheets = new List<Worksheet>();
            using (FileStream stream = File.Open(Filename, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (IExcelDataReader reader = ExcelReaderFactory.CreateReader(stream))
            {
                do
                {
                    var rows = new List<object[]>();
                    while (reader.Read())
                    {
                        var row = new object[reader.FieldCount];
                        for (int i = 0; i < row.Length; i++)
                        {
                            object value = reader.GetValue(i);
                            row[i] = value is DateTime date ? date.ToOADate() : value;
                        }
                        rows.Add(row);
                    }
                    sheets.Add(new Worksheet(rows));
                } while (reader.NextResult());
            }
            return new Workbook(sheets);
        }
    }

    public class Workbook
    {
        public Sheets Sheets { get; }

        internal Workbook(List<Worksheet> sheets)
        {
            Sheets = new Sheets(sheets);
        }

        public void Close(object SaveChanges)
        {
        }
    }

    public class Sheets
    {
        private readonly List<Worksheet> sheets;

        internal Sheets(List<Worksheet> sheets)
        {
            this.sheets = sheets;
        }

        /// <summary>The sheet at index, counted from 1 as in Excel.</summary>
        public object this[object Index] => sheets[Convert.ToInt32(Index) - 1];
    }

    public class Worksheet
    {
        private readonly List<object[]> rows;

        internal Worksheet(List<object[]> rows)
        {
            this.rows = rows;
        }

        /// <summary>
        /// The cells from A1 to the last row and the last column that hold a value.
        /// </summary>
        public Range UsedRange
        {
            get
            {
                int lastRow = 0, lastColumn = 0;
                for (int r = 0; r < rows.Count; r++)
                    for (int c = 0; c < rows[r].Length; c++)
                        if (rows[r][c] != null)
                        {
                            lastRow = Math.Max(lastRow, r + 1);
                            lastColumn = Math.Max(lastColumn, c + 1);
                        }
                object[,] values = (object[,])Array.CreateInstance(typeof(object), new[] { Math.Max(lastRow, 1), Math.Max(lastColumn, 1) }, new[] { 1, 1 });
                for (int r = 0; r < lastRow; r++)
                    for (int c = 0; c < Math.Min(lastColumn, rows[r].Length); c++)
                        values[r + 1, c + 1] = rows[r][c];
                return new Range(values);
            }
        }
    }

    public class Range
    {
        private readonly object[,] values;

        internal Range(object[,] values)
        {
            this.values = values;
            count = values.Length;
        }

        public Range Rows => new Range(values) { count = values.GetLength(0) };
        public Range Columns => new Range(values) { count = values.GetLength(1) };

        private int count;
        public int Count => count;

        public object Value2 => values;
    }
}
