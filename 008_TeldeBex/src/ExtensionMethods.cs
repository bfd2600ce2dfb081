using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity;
using System.Dynamic;
using System.Globalization;

namespace TeldeBex
{
    public static class ExtensionMethods
    {
        /// <summary>
        /// The value converted to T (current culture), or defaultValue when it is null, DBNull or does
        /// not convert: "x".To&lt;short&gt;(0) gives 0.
        /// </summary>
        public static T To<T>(this object value, T defaultValue)
        {
            if (value == null || value == DBNull.Value)
                return defaultValue;
            if (value is T)
                return (T)value;
            try
            {
                Type type = Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T);
                return (T)Convert.ChangeType(value, type, CultureInfo.CurrentCulture);
            }
            catch (Exception)
            {
                return defaultValue;
            }
        }

        /// <summary>
        /// True when the text is a number in the current culture (sign, digits, decimal separator).
        /// </summary>
        public static bool isNumeric(this string value)
        {
            double number;
            return double.TryParse(value, NumberStyles.Number, CultureInfo.CurrentCulture, out number);
        }

        /// <summary>
        /// Runs raw SQL on the context's connection; each row comes back as a dynamic object with one
        /// member per result column (row.ONHAND), DBNull as null.
        /// </summary>
        public static IEnumerable DynamicSqlQuery(this Database database, string sql)
        {
            List<object> rows = new List<object>();
            IDbConnection connection = database.Connection;
            bool open = connection.State != ConnectionState.Open;
            if (open) connection.Open();
            try
            {
                using (IDbCommand command = connection.CreateCommand())
                {
                    command.CommandText = sql;
                    using (IDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            IDictionary<string, object> row = new ExpandoObject();
                            for (int i = 0; i < reader.FieldCount; i++)
                                row[reader.GetName(i)] = reader.IsDBNull(i) ? null : reader.GetValue(i);
                            rows.Add(row);
                        }
                    }
                }
            }
            finally
            {
                if (open) connection.Close();
            }
            return rows;
        }
    }
}
