// Part of the web services stand-in (README: "Stand-ins"): the transfer server sits on the branch's Logo database, so an
// Update or Query naming a table the stand-in does not hold itself goes on to that database, the SQL Server stand-in
// (default 127.0.0.1,14330; the program's second argument gives another address). Update is one parameterised UPDATE by
// LOGICALREF; Query runs the caller's SELECT as given.
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;
using Microsoft.Data.SqlClient;

namespace WebServices;

static partial class Api
{
    public static string SqlAddress = "127.0.0.1,14330";
    static string Conn => $"Data Source={SqlAddress};Initial Catalog=LOGO;User ID=TELDEBEX;Password=TELDEBEX;Encrypt=False";

    /// <summary>Sets the fields of the row with this LOGICALREF; the number of rows changed.</summary>
    static int DbUpdate(string table, int id, JsonObject fields)
    {
        if (!Regex.IsMatch(table, @"^\w+$") || fields.Count == 0 || fields.Any(f => !Regex.IsMatch(f.Key, @"^\w+$")))
            throw new ArgumentException($"Geçersiz nesne adı '{table}'.");
        using var c = new SqlConnection(Conn);
        c.Open();
        using var cmd = c.CreateCommand();
        cmd.CommandText = $"UPDATE {table} SET " + string.Join(", ", fields.Select((f, i) => $"{f.Key} = @p{i}")) + " WHERE LOGICALREF = @id";
        int n = 0;
        foreach (var f in fields) cmd.Parameters.AddWithValue("@p" + n++, Value(f.Value));
        cmd.Parameters.AddWithValue("@id", id);
        return cmd.ExecuteNonQuery();
    }

    /// <summary>The rows of the SELECT, one object a row, by column name.</summary>
    static List<JsonObject> DbQuery(string sql)
    {
        using var c = new SqlConnection(Conn);
        c.Open();
        using var cmd = new SqlCommand(sql, c);
        using var r = cmd.ExecuteReader();
        var rows = new List<JsonObject>();
        while (r.Read())
        {
            var row = new JsonObject();
            for (int i = 0; i < r.FieldCount; i++)
                row[r.GetName(i)] = r.IsDBNull(i) ? null : JsonValue.Create(r.GetValue(i));
            rows.Add(row);
        }
        return rows;
    }

    static object Value(JsonNode v) => v is not JsonValue x ? DBNull.Value
        : x.TryGetValue(out long l) ? l : x.TryGetValue(out double d) ? d : x.TryGetValue(out bool b) ? b : x.ToString();
}
