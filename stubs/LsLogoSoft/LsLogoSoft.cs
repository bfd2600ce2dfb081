// Stand-in for the outside library that EntiretyObjects' SqlServerDAL imports as LsLogoSoft and EvveTo
// (no registry serves it): the session's settings, the connection and firm records, and MyClass.GetDbInfo,
// which reads the connection from the app's settings (connection string "Logo"; default the SQL Server
// stand-in on this machine). Only the members SqlServerDAL calls.
using System;
using System.Configuration;
using System.Data.SqlClient;

namespace LsLogoSoft
{
    public class TConnInfo
    {
        public string Name { get; set; }
        public string Password { get; set; }
        public string DatabaseName { get; set; }
        public string ServerName { get; set; }

        /// <summary>The ADO.NET connection string for these values.</summary>
        public override string ToString()
        {
            return new SqlConnectionStringBuilder { DataSource = ServerName ?? "", InitialCatalog = DatabaseName ?? "", UserID = Name ?? "", Password = Password ?? "" }.ConnectionString;
        }
    }

    public class TFirmInfo
    {
        public string Firmnr { get; set; }
        public string Firmdnmnr { get; set; }
        public short MAJVERSNR { get; set; }
        public short MINVERSNR { get; set; }
        public string DBNAME { get; set; }
        public DateTime BegDate { get; set; }
        public DateTime EndDate { get; set; }
    }

    public class Setting
    {
        public TConnInfo Db { get; set; }
        public string Path { get; set; }
        public TFirmInfo FirmInfo { get; set; }
        public int UserId { get; set; }
        public string UserName { get; set; }
        public string UserPass { get; set; }
    }
}

namespace EvveTo
{
    using LsLogoSoft;

    public static class MyClass
    {
        public static TConnInfo GetDbInfo()
        {
            ConnectionStringSettings logo = ConfigurationManager.ConnectionStrings["Logo"];
            SqlConnectionStringBuilder b = new SqlConnectionStringBuilder(logo == null ? "Data Source=127.0.0.1,14330" : logo.ConnectionString);
            return new TConnInfo { ServerName = b.DataSource, DatabaseName = b.InitialCatalog, Name = b.UserID, Password = b.Password };
        }
    }
}
