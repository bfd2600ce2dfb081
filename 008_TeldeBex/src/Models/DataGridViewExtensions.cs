/*
 * Reads cells from a row by column name without failing when the grid lacks that column. Text
 * comes back empty for a missing column or a null value, and shorts fall back to defaultValue,
 * with conversion done by DataHelper.ToShortSafe.
 */
using System.Windows.Forms;

namespace TeldeBex.Models
{
    public static class DataGridViewExtensions
    {
        public static string GetStringSafe(this DataGridViewRow row, string columnName)
        {
            if (!row.DataGridView.Columns.Contains(columnName))
                return string.Empty;

            return row.Cells[columnName].Value?.ToString() ?? string.Empty;
        }

        public static short GetShortSafe(this DataGridViewRow row, string columnName, short defaultValue = 0)
        {
            if (!row.DataGridView.Columns.Contains(columnName))
                return defaultValue;

            return DataHelper.ToShortSafe(row.Cells[columnName].Value, defaultValue);
        }
    }
}
