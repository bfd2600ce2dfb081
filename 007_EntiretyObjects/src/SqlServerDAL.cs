/*
 * Wraps one shared SqlConnection in a single process-wide instance. The instance reads firm and
 * period settings, maps plain table names onto firm-specific table names, and runs ad hoc SQL and
 * stored procedures. The expected order of calls is: GetInstance; a connection string, either from
 * the constructor's settings or from ConnectionEx; Open; Login, which fills the firm info that
 * LogoTable and the schema loader read; and optionally BeginTransaction, after which every helper
 * that builds its own command runs inside that shared transaction. Document numbers are read from
 * L_SPECODES, advanced by Numarator and written back. Most helpers turn SQL errors into -1, null
 * or an empty string instead of throwing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Data;
using LsLogoSoft;
using System.Data.SqlClient;
using System.Configuration;
using Microsoft.Win32;
using EvveTo;

namespace EntiretyObjects
{
    /// <summary>
    /// Kept out of COM type libraries; because the constructor is private, callers reach the single
    /// instance through GetInstance.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public class SqlServerDAL
    {
        #region Local Variables


        // data provider keep global connether
        // action depend on is there a tranaction ongoing
        private SqlConnection conn;
        /// <summary>
        /// The instance handed out by GetInstance; it is created on the first request and reused
        /// after that.
        /// </summary>
        private static SqlServerDAL onlyOne = null;
        /// <summary>
        /// Settings read by most methods: the connection info, the firm info filled in by Login and
        /// the user id. LogoTable and the SQL builders take the firm and period numbers from here.
        /// </summary>
        private Setting mCompanyDef;
        /// <summary>
        /// Null until SetDataShema runs; after that it holds one DataTable per enumTables value.
        /// </summary>
        private DataSet srContainer;
        /// <summary>
        /// Backing value of TransActive, set to true by BeginTransaction.
        /// </summary>
        private bool oTransActive;
        // the transaction begun by BeginTransaction; the commands below run in it
        private SqlTransaction trans;
        #endregion

        /// <summary>
        /// Transaction active flag
        /// </summary>
        private bool TransActive
        {
            get { return oTransActive; }
            set { oTransActive = value; }
        }

        #region Constructor
        /// <summary>
        /// Runs once, from GetInstance. The connection object is created before getDBDef because
        /// getDBDef writes its connection string; the connection is not opened here.
        /// </summary>
        private SqlServerDAL()
        {
            mCompanyDef = new Setting();
            conn = null;
            srContainer = null;


            conn = new SqlConnection();

            getDBDef();
        }
        #endregion
        /// <summary>
        /// Get Database connection setting from Registery
        /// </summary>
        private void getDBDef()
        {
            // The connection info is stored before the try block, so it is kept even when the
            // registry read below fails.
            mCompanyDef.Db = MyClass.GetDbInfo();

            try
            {
                // If opening the subkey fails or returns null, the exception also skips the next
                // line, so the connection string stays unset until ConnectionEx supplies one. A
                // missing value only yields a null path.
                mCompanyDef.Path = (string)Registry.CurrentUser.OpenSubKey("Software", true).GetValue("BarSQoft");
                // The string form of the connection info is used as the connection string.
                conn.ConnectionString = mCompanyDef.Db.ToString();
            }
            catch (Exception)
            {
                mCompanyDef.Path = string.Empty;
            }
        }

        /// <summary>
        /// Get Instance
        /// </summary>
        /// <returns>SqlServerDAL</returns>
        public static SqlServerDAL GetInstance()
        {
            // Creates the instance on the first call; later calls return the same object, with its
            // connection, settings and transaction.
            if (onlyOne == null)
            {
                onlyOne = new SqlServerDAL();
            }

            return onlyOne;
        }
        /// <summary>
        /// Get Connection
        /// </summary>
        /// <returns>SqlConnection</returns>
        public SqlConnection GetConnection()
        {
             // Hands out the connection only while it is open, so callers can pass it to the
             // overloads that take an explicit connection and transaction; otherwise returns null.
             if (conn.State == System.Data.ConnectionState.Open )
            {
                return conn;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Get Definition
        /// </summary>
        /// <returns>Setting</returns>
        public Setting GetDefinition
        {
            // Gives callers the settings that ConnectionEx and Login fill, including the user id
            // that Get_MaxFicheNum filters on.
            get { return mCompanyDef; }
        }
        /// <summary>
        /// Retutn Connection String
        /// </summary>
        /// <returns>string</returns>
        public string getConnString()
        {
            // Rebuilt from the connection info on each call, so it reflects the last ConnectionEx.
            return mCompanyDef.Db.ToString();
        }
        /// <summary>
        /// return DataShema
        /// </summary>
        /// <returns>DataSet</returns>
        public DataSet GetDataShema()
        {
            // Null until SetDataShema has run, which Login does when it succeeds.
            return srContainer;
        }
        /// <summary>
        /// Set enumTable to DataSet
        /// </summary>
        public int SetDataShema()
        {
            // A fresh DataSet replaces any earlier schema on each call. For a member named CLCARD,
            // with DBNAME X and firm 001/01, the query is "Select * From X..LV_001_01_CLCARD
            // (NoLock)". This needs Login's firm info and an open connection.
            srContainer = new DataSet();
            string strTableNm;
            string strSqlCommand;

            foreach (enumTables oEnuTbl in Enum.GetValues(typeof(enumTables)))
            {
                strTableNm = mCompanyDef.FirmInfo.DBNAME + "..";
                strSqlCommand = "Select * From " + strTableNm + LogoTable(oEnuTbl.ToString(), false) + " (NoLock)";
                DataTable oDataTbl = new DataTable(oEnuTbl.ToString());

                // Every row of the table is loaded, not just its columns. The command carries
                // trans because, while a transaction is pending, the connection rejects commands
                // that lack it. A SQL error here is not caught and leaves the method.
                oDataTbl.Load((new SqlCommand(strSqlCommand, conn, trans)).ExecuteReader());
                // Remove NULL column
                try
                {
                    if (oDataTbl.Columns.IndexOf(String.Empty) > 0)
                        oDataTbl.Columns.Remove(string.Empty);
                }
                catch { }

                // Callers mark each record in RECORDSTATUS, as in the schema built from the entities.
                oDataTbl.Columns.Add("RECORDSTATUS", typeof(int));

                // Tables are added in enum order and named after the enum member, so callers can
                // look them up by that name.
                srContainer.Tables.Add(oDataTbl);
            }

            // Returns 1 whenever the loop completes; failures surface as exceptions instead.
            return 1;
        }
        /// <summary>
        /// Login
        ///<para>username,password,firmnumber,firmdemonumber</para>
        /// </summary>
        /// <param name="Username">Username</param>
        /// <param name="Password">Userpassword</param>
        /// <param name="Firmnum">Firm num </param>
        /// <param name="Firmdnmnum">Firm number in definition file</param>
        /// <returns>true or false</returns>
        public bool Login(string Username, string Password, int Firmnum, int Firmdnmnum)
        {
            // Firmnr stays empty unless the firm row is found, and an empty Firmnr makes the final
            // check fail.
            TFirmInfo oFirmInfo = new TFirmInfo();
            oFirmInfo.Firmnr = string.Empty;
            // A null table (SQL error) and an empty table are both treated as "firm not found".
            System.Data.DataTable dtFirm = this.GetDataTable("SELECT MAJVERSNR,MINVERSNR,DBNAME FROM L_CAPIFIRM (NoLock) WHERE NR=" + Firmnum);
            DataRow dr = dtFirm != null && dtFirm.Rows.Count > 0 ? dtFirm.Rows[0] : null;
            if (dr != null)
            {
                // Firm numbers are padded to three digits, so 5 becomes "005", the form LogoTable
                // builds into names such as LG_005_ITEMS.
                oFirmInfo.Firmnr = Firmnum.ToString().PadLeft(3, '0');
                // These casts need smallint and string columns; any other type throws
                // InvalidCastException, which is not caught here.
                oFirmInfo.MAJVERSNR = (short)dr["MAJVERSNR"];
                oFirmInfo.MINVERSNR = (short)dr["MINVERSNR"];
                oFirmInfo.DBNAME = (string)dr["DBNAME"];
            }

            // Check Firmdmn number
            if ((SQLSingleReturnStr("SELECT NAME FROM L_FIRMDMN (NoLock) WHERE NAME='" + Firmdnmnum + "' AND LR_FIRM_NUMBER=" + Firmnum)) != string.Empty)  // Check exist
            {
                // SQLSingleReturnStr returns an empty string for no row, for NULL and for a SQL
                // error, so the check above treats all three as "not found". The same query then
                // runs again to fetch the name.
                string strTmp = SQLSingleReturnStr("SELECT NAME FROM L_FIRMDMN (NoLock) WHERE NAME='" + Firmdnmnum + "' AND LR_FIRM_NUMBER=" + Firmnum);

                if (strTmp == string.Empty)
                {
                    oFirmInfo.Firmdnmnr = string.Empty;
                }
                else
                {
                    // A found name is padded to two characters, so "1" becomes "01".
                    oFirmInfo.Firmdnmnr = strTmp.PadLeft(2, '0');
                }
            }
            else            // If not exit
            {
                // Without a matching row, the given number is used after padding, so 3 becomes
                // "03".
                oFirmInfo.Firmdnmnr = Firmdnmnum.ToString().PadLeft(2, '0');

            }
            try
            {
                // Period dates come from the L_CAPIDIV row for this period and firm; both numbers
                // go into the SQL text without quotes.
                dr = GetDataTable("Select * From L_CAPIDIV (Nolock) Where NR=" + oFirmInfo.Firmdnmnr + " AND LR_FIRM_NUMBER=" + oFirmInfo.Firmnr + "").Rows[0];
                oFirmInfo.BegDate = (DateTime)dr["BEGDATE"];
                oFirmInfo.EndDate = (DateTime)dr["ENDDATE"];
            }
            catch (Exception)
            {
                // Any failure falls back to the current time for both dates. That includes no row
                // (Rows[0] on an empty table) and a null table after a SQL error.
                oFirmInfo.BegDate = System.DateTime.Now;
                oFirmInfo.EndDate = System.DateTime.Now;
            }

            bool CanLogin = false;

            // An empty user name skips the lookup and allows login. A null name is not equal to
            // string.Empty, so it takes this branch and looks up an empty code.
            if (Username != string.Empty)
            {
                // Quotes in the name are doubled so they stay inside the literal. The result is
                // the user's NR, 0 when no user matches, or -1 on a SQL error; only a positive NR
                // allows login.
                mCompanyDef.UserId = SQLSingleReturnInt("SELECT NR FROM L_USER WHERE CODE='" + (Username == null ? null : Username.Replace("'", "''")) + "'");
                if (mCompanyDef.UserId > 0)
                {
                    CanLogin = true;
                }

            }
            else
            {
                CanLogin = true;
            }

            // The settings are stored whether or not login succeeds. They are stored before
            // SetDataShema, which reads FirmInfo to build table names.
            mCompanyDef.FirmInfo = oFirmInfo;
            mCompanyDef.UserName = Username;
            mCompanyDef.UserPass = Password;

            // Login succeeds only with a found firm, a period number and an allowed user, and only
            // then is the schema loaded.
            if (oFirmInfo.Firmnr != string.Empty && oFirmInfo.Firmdnmnr != string.Empty && CanLogin)
            {
                SetDataShema();
                return true;
            }
            else
            {
                return false;
            }
        }


        /// <summary>
        /// Build select statement
        /// </summary>
        /// <param name="Field"></param>
        /// <param name="From"></param>
        /// <param name="Where"></param>
        /// <param name="Order"></param>
        /// <returns></returns>
        public string SQLInfo(string Field, string From, string Where, string Order)
        {
            // Empty clauses are dropped and the Where text is wrapped in parentheses. For example,
            // SQLInfo("NR,CODE", "L_USER", "NR>0", "") gives "Select NR,CODE From L_USER Where
            // (NR>0) " with a trailing space.
            return string.Format("Select {0} From {1} {2} {3}",
                                    Field,
                                    From,
                                    Where == string.Empty ? string.Empty : "Where (" + Where + ")",
                                    Order == string.Empty ? string.Empty : "Order By " + Order);
        }
        /// <summary>
        /// Create Logo TableName
        /// </summary>
        /// <param name="TableName">Logo TableName</param>
        /// <param name="Prefix">Sohow Prefix</param>
        /// <returns>Concat String</returns>
        public string LogoTable(string TableName, bool Prefix)
        {
            // Names in this list are stored per firm and period as LV_firm_period_NAME. Both lists
            // are rebuilt on every call and matched case-sensitively, so "clcard" falls through to
            // the firm-only form.
            List<string> CapiTable = new List<string>(new string[] {
                                                                          "ACCCONSOL",
                                                                          "ADDRESS"
                                                                          ,"AGREEMENTS"
                                                                          ,"APIAGREESTATUS"
                                                                          ,"APIAGREETRANS"
                                                                          ,"APIBUDGET"
                                                                          ,"APIBUDGET_EMF"
                                                                          ,"APIBUDGET_LINE"
                                                                          ,"APIBUDGET_TOTFIL"
                                                                          ,"APIBUDGET_TMF"
                                                                          ,"CCARD"
                                                                          ,"CLCARD"
                                                                          ,"CPREGROUP"
                                                                          ,"CRDACREF"
                                                                          ,"CRDACREF_P"
                                                                          ,"EMUHACC"
                                                                          ,"EMUHACC_P"
                                                                          ,"EMUHACC_S"
                                                                          ,"EMUHACC_O"
                                                                          ,"EMUHACC_S_IC"
                                                                          ,"EMUHACC_U"
                                                                          ,"EMUHSUB"
                                                                   });

            // Tables kept per period: LG_firm_period_NAME
            List<string> PeriodTable = new List<string>(new string[] { "INVOICE", "STFICHE", "STLINE", "CLFLINE", "PAYTRANS", "KSLINES",
                "CLFICHE", "ORFICHE", "ORFLINE", "EARCHIVEDET", "CSROLL", "QPRODUCT", "QPRODLINE", "DEMANDFICHE", "DEMANDLINE",
                "BNFICHE", "BNFLINE", "HISTORY", "SLTRANS" });

            string ReturnTable = string.Empty;

            // With Firmnr "001" and Firmdnmnr "01": "CLCARD" gives "LV_001_01_CLCARD", "INVOICE"
            // gives "LG_001_01_INVOICE", and any other name, such as "ITEMS", gives
            // "LG_001_ITEMS".
            if (CapiTable.IndexOf(TableName) != -1)
            {
                ReturnTable = string.Format("LV_{0}_{1}_{2}", mCompanyDef.FirmInfo.Firmnr, mCompanyDef.FirmInfo.Firmdnmnr, TableName);
            }
            else if (PeriodTable.IndexOf(TableName) != -1)
            {
                ReturnTable = string.Format("LG_{0}_{1}_{2}", mCompanyDef.FirmInfo.Firmnr, mCompanyDef.FirmInfo.Firmdnmnr, TableName);
            }
            else
            {
                ReturnTable = string.Format("LG_{0}_{1}", mCompanyDef.FirmInfo.Firmnr, TableName);
            }

            // With Prefix, the plain name follows as a table alias, for example "LV_001_01_CLCARD
            // CLCARD", so the SQL can refer to columns as CLCARD.X.
            if (Prefix == true) ReturnTable += ' ' + TableName;

            return ReturnTable;
        }


        /// <summary>
        /// Connection Server
        /// </summary>
        /// <param name="Username">User Name</param>
        /// <param name="Password">Password</param>
        /// <param name="Databasename">Database Name</param>
        /// <param name="Servername">Server Name</param>
        public void ConnectionEx(string Username, string Password, string Databasename, string Servername)
        {
            #region Initialize SQL CONNECT
            // Replaces the connection info with the given server, database and credentials; the
            // connection is not opened here.
            TConnInfo connInfo = new TConnInfo();
            // Bağlantı Bilgilerini Al, DAL yapısına aktar
            connInfo.Name = Username;
            connInfo.Password = Password;
            connInfo.DatabaseName = Databasename;
            connInfo.ServerName = Servername;

            mCompanyDef.Db = connInfo;

            // ADO.NET allows ConnectionString to be set only while the connection is closed, so
            // call this before Open or after Dispose.
            conn.ConnectionString = mCompanyDef.Db.ToString();
            #endregion

        }
        /// <summary>
        /// Open Connection
        /// </summary>
        /// <returns>True or False</returns>
        public bool Open()
        {
            try
            {
                // Only a closed connection is opened. Any exception from Open is swallowed, and
                // the state check below reports the outcome instead.
                if (conn.State == System.Data.ConnectionState.Closed)
                {
                    conn.Open();

                }
            }
            catch (Exception)
            {

            }
            // Any state other than Open, such as Broken or Connecting, yields false.
            if (conn.State == System.Data.ConnectionState.Open)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Check Database Connection
        /// </summary>
        /// <returns></returns>
        public bool isConnection()
        {
            return (conn.State == System.Data.ConnectionState.Open);
        }
        /// <summary>
        /// Close Connection
        /// </summary>
        public void Dispose()
        {
            try
            {
                // Closes the SqlConnection without disposing it, so Open can reopen it later.
                // Closing rolls back a pending transaction, and errors while closing are ignored.
                if (conn.State != System.Data.ConnectionState.Closed)
                {
                    conn.Close();
                }
            }
            catch (Exception)
            {

            }
        }
        /// <summary>
        /// Begin Transation
        /// </summary>
        /// <returns>the transaction, for the caller to commit or roll back</returns>
        public SqlTransaction BeginTransaction()
        {
            // The connection must already be open. The transaction is kept in trans, which every
            // helper that builds its own command passes along; commands on this connection without
            // it are rejected while it is pending.
            trans = conn.BeginTransaction();

            TransActive = true;
            return trans;
        }

        #region Numarator

        /// <summary>
        /// String Revers
        /// </summary>
        /// <param name="no">Rebersed string</param>
        /// <returns>Reversed String</returns>
        private string revStrn(string no)
        {
            // Used by Numarator to walk the string from its last character; a null argument
            // throws.
            char[] charArray = no.ToCharArray();
            Array.Reverse(charArray);
            string no2 = new string(charArray);
            return no2;
        }
        /// <summary>
        /// Numarator, if last character is number or letter increasing value
        /// </summary>
        /// <param name="no">String number</param>
        /// <returns>increased value</returns>
        public string Numarator(string no)
        {
            // lastnumber and pointad record the character that was raised and its position,
            // counted from the end.
            char lastnumber = '\0';
            byte pointad = 0;
            // Reversed so that index 0 is the last character and the carry moves leftward through
            // the original string.
            char[] cNum = revStrn(no).ToCharArray();
            byte i = 0;

            while (i < no.Length)
            {
                // A '9' wraps to '0' and the carry moves one place left.
                if (cNum[i] == '9')
                {
                    cNum[i] = '0';
                    i++;
                    continue;
                }
                // A digit below 9 is raised and ends the carry. For example, "AB19" reversed is
                // "91BA": the '9' becomes '0', then the '1' becomes '2', giving "AB20".
                if (cNum[i] < '9' && cNum[i] >= '0')
                {

                    cNum[i]++;

                    lastnumber = cNum[i];

                    pointad = i;

                    break;
                }
                // A 'Z' wraps to 'A' and carries the same way as '9'.
                if (cNum[i] == 'Z')
                {
                    cNum[i] = 'A';

                    i++;
                    continue;
                }
                // A letter from 'A' to 'Y' is raised and ends the carry. When every place carries,
                // nothing is added on the left, so "Z9" becomes "A0" at the same length.
                if (cNum[i] < 'Z' && cNum[i] >= 'A')
                {
                    cNum[i]++;
                    char temp = cNum[i];
                    lastnumber = temp;

                    pointad = i;
                    break;
                }
                // Any other character, including lowercase letters and punctuation, is left as it
                // is and the carry passes over it, so "A-9" becomes "B-0".
                i++;
            }

            i = 0;

            while (i < no.Length)
            {
                // Nothing was raised (every place carried over, or none is a digit or capital):
                // the carried places stand.
                if (pointad == i && lastnumber != '\0')
                {
                    if (lastnumber <= '9' && lastnumber >= '0')
                    {
                        cNum[i] = lastnumber;
                    }
                    else
                    {
                        cNum[i] = lastnumber;
                    }
                }

                cNum[i] = (cNum[i]);
                i++;
            }
            // Reversed back to the original order; an empty input comes back empty.
            string resultVal = revStrn(new string(cNum));
            return resultVal;

        }
        #endregion

        #region SQLCLIENT

        /// <summary>
        /// Get One Int Qurry
        /// </summary>
        /// <param name="Query">SQL Command</param>
        /// <returns>int</returns>
        public int SQLSingleReturnInt(string Query)
        {
            // Runs on the shared connection and transaction; the command is disposed in finally on
            // every path.
            SqlCommand SqlCmd = new SqlCommand(Query, conn, trans);

            try
            {
                object result = SqlCmd.ExecuteScalar();

                // No row, NULL and zero all give 0, and a SQL error gives -1. A result that cannot
                // be converted to int throws, since only SqlException is caught.
                if (result == null || result == System.DBNull.Value || System.Convert.ToInt32(result) == 0)
                {
                    return 0;
                }
                else
                {
                    return System.Convert.ToInt32(result);
                }
            }
            catch (SqlException)
            {
                return -1;
            }
            finally
            {
                SqlCmd.Dispose();
            }
        }
        /// <summary>
        /// Get Datatable 
        /// </summary>
        /// <param name="Query">SQL Command</param>
        /// <returns>Datatable</returns>
        public DataTable GetDataTable(string Query)
        {
            DataTable dtTable = new DataTable();
            try
            {
                // Reads inside the shared transaction when one is active.
                dtTable.Load((new SqlCommand(Query, conn, trans)).ExecuteReader());

                return dtTable;
            }
            catch (SqlException)
            {

                // A SQL error returns null instead of a table, so callers check for null before
                // using Rows.
                return null;
            }
        }
        /// <summary>
        /// Get One String Value
        ///<para>single value</para>
        ///<para> select level_ from lv_350_01_wf_level where task_ = 35 and subtask_ = 2 and level_ = 0</para>
        /// </summary>
        /// <param name="Query">sql query</param>
        /// <returns>string</returns>
        public string SQLSingleReturnStr(string Query)
        {
            try
            {
                // With no row, ExecuteScalar returns null, which Convert.ToString turns into an
                // empty string. Together with the DBNull branch and the catch, no row, NULL and a
                // SQL error all come back as an empty string.
                System.Object result = new SqlCommand(Query, conn, trans).ExecuteScalar();

                if (result == System.DBNull.Value)
                {
                    return string.Empty;
                }
                else
                {
                    return System.Convert.ToString(result);
                }
            }
            catch (SqlException)
            {
                return string.Empty;
            }
        }
        /// <summary>
        /// Get One Double Value
        /// </summary>
        /// <param name="Query"></param>
        /// <returns></returns>
        public double SQLSingleReturnDouble(string Query)
        {
            SqlCommand SqlCmd = new SqlCommand(Query, conn, trans);

            try
            {
                object result = SqlCmd.ExecuteScalar();

                if (result == System.DBNull.Value || System.Convert.ToDouble(result) == 0)
                {
                    return 0.00d;
                }
                else
                {
                    return System.Convert.ToDouble(result);
                }
            }
            catch (SqlException)
            {
                return -1;
            }
            finally
            {
                SqlCmd.Dispose();
            }
        }
        /// <summary>
        /// PUT Datatable
        ///<para>Gonderilen Query los Update icin uygundur</para>
        /// </summary>
        /// <param name="Query">sql command</param>
        /// <returns>1 - success - otherwise -1</returns>
        public int PutDataTable(string Query)
        {
            SqlCommand SqlCmd = new SqlCommand(Query, conn, trans);
            try
            {
                SqlCmd.ExecuteNonQuery();

                // Returns 1 whenever the statement runs, even if it changes no rows.
                return 1;
            }
            catch (SqlException)
            {
                return -1;
            }
            finally
            {
                SqlCmd.Dispose();
            }
        }
        /// <summary>
        /// PUT Datatable with Transation
        /// </summary>
        /// <param name="Query">SQL Command</param>
        /// <param name="SqlConn">SQL Conn</param>
        /// <param name="SqlTrans">SQL Transation</param>
        /// <returns>1 - otherwise -1</returns>
        public int PutDataTable(string Query, SqlConnection SqlConn, SqlTransaction SqlTrans)
        {
            try
            {
                // Runs on the caller's connection and transaction, not the shared ones. It returns
                // the number of rows changed, so 0 means the statement ran but matched nothing; a
                // SQL error gives -1.
                SqlCommand cmd2 = new SqlCommand(Query, SqlConn, SqlTrans);
                return cmd2.ExecuteNonQuery();
            }
            catch (SqlException)
            {
                return -1;
            }
        }
        /// <summary>
        /// Prepare change History 
        /// </summary>
        /// <param name="UserName"></param>
        /// <param name="TableId"></param>
        /// <param name="DataRef"></param>
        /// <param name="ModifiedBy"></param>
        /// <param name="SqlConn"></param>
        /// <param name="SqlTrans"></param>
        /// <returns></returns>
        public int HistoryIns(string UserName, int TableId, int DataRef, int ModifiedBy, SqlConnection SqlConn, SqlTransaction SqlTrans)
        {
            // DBNAME followed by ".." qualifies the table with the firm database. CAPI_HISTORY is
            // in neither LogoTable list, so it maps to the form LG_firm_CAPI_HISTORY.
            string Firmnr = mCompanyDef.FirmInfo.DBNAME + "..";
            int nStatus = -1;

            // TRANSACTION_ID is written as 0 and CHANGED_TABLE_NAME as an empty string; the other
            // values are passed as parameters.
            string CommanText = "INSERT INTO " + Firmnr +
 LogoTable("CAPI_HISTORY", false) + "(TRANSACTION_ID,TABLE_ID,DATA_REFERENCE,MODIFIED_BY,CHANGED_DATE,CHANGED_HOUR,CHANGED_MIN,CHANGED_SEC,CHANGED_USER,CHANGED_TABLE_NAME)" +
"VALUES(0,@TableId,@DataRef,@ModifiedBy,@modDate,@modHour,@modMin,@modSecond,@UserName,@TableName)";

            SqlCommand cmd = new SqlCommand(CommanText, SqlConn, SqlTrans);


            try
            {
                //insert data
                cmd.Parameters.AddWithValue("@TableId", TableId);
                cmd.Parameters.AddWithValue("@DataRef", DataRef);
                cmd.Parameters.AddWithValue("@ModifiedBy", ModifiedBy);
                // The date and the hour, minute and second values each come from a separate
                // DateTime.Now call.
                cmd.Parameters.AddWithValue("@modDate", DateTime.Now);
                cmd.Parameters.AddWithValue("@modHour", DateTime.Now.Hour);
                cmd.Parameters.AddWithValue("@modMin", DateTime.Now.Minute);
                cmd.Parameters.AddWithValue("@modSecond", DateTime.Now.Second);
                cmd.Parameters.AddWithValue("@UserName", UserName);
                cmd.Parameters.AddWithValue("@TableName", string.Empty);

                cmd.ExecuteNonQuery();

                // The same command, still on the caller's connection and transaction, is reused
                // for the second statement once its parameters are cleared.
                cmd.Parameters.Clear();

                // Get Max Transaction Id
                cmd.CommandText = "SELECT MAX(TRANSACTION_ID) FROM " + Firmnr + LogoTable("CAPI_HISTORY", false);
                // Returns the largest TRANSACTION_ID now in the whole table. A SQL error in either
                // statement gives -1.
                nStatus = Convert.ToInt32(cmd.ExecuteScalar());
            }
            catch (SqlException)
            {
                nStatus = -1;
            }
            return nStatus;
        }
        /// <summary>
        /// Put Datatable
        /// </summary>
        /// <param name="Query"></param>
        /// <param name="myParamArray"></param>
        /// <returns></returns>
        public int PutDataTable(string Query, params SqlParameter[] myParamArray)
        {
            // Runs on the shared connection and transaction, with each given SqlParameter added to
            // this command. ExecuteScalar's result is dropped, so the method returns only 1 for
            // success or -1 for a SQL error.
            SqlCommand SqlCmd = new SqlCommand(Query, conn, trans);

            if (myParamArray != null)
            {
                foreach (SqlParameter sqlParam in myParamArray) { SqlCmd.Parameters.Add(sqlParam); }
            }
            try
            {
                SqlCmd.ExecuteScalar();

                return 1;
            }
            catch (SqlException)
            {
                return -1;
            }
            finally
            {
                SqlCmd.Dispose();
            }
        }

        /// <summary>
        /// Put Datatable
        /// </summary>
        /// <param name="Query"></param>
        /// <param name="Command"></param>
        /// <returns></returns>
        public int PutDataTable(string Query, SqlCommand Command)
        {
            try
            {
               // Runs the given command on whatever connection and transaction it already carries,
               // and returns its row count or -1 on a SQL error.
               return  Command.ExecuteNonQuery();
            }
            catch (SqlException)
            {
                return -1;
            }
        }

        /// <summary>
        /// Get Max Fiche Num
        /// <para>The table lock lasts as long as the transaction the read runs in (BeginTransaction), so a
        /// second client waits until the first has written its number.</para>
        /// </summary>
        /// <param name="appModule"></param>
        /// <param name="dociden"></param>
        /// <param name="whid"></param>
        /// <returns></returns>
        public Hashtable Get_MaxFicheNum(int appModule, int dociden, int whid)
        {
            // Stays null when no row matches or the query fails.
            Hashtable hData = null;
            // The row is chosen by codetype equal to dociden, MODULENR equal to appModule, the
            // firm number, the user id and a code of NEXT_ plus whid (whid 3 gives 'NEXT_3').
            // Today's date must lie strictly between BEGDATE and ENDDATE. While trans is active,
            // the inner COMMIT TRAN only lowers the nesting count, so the TABLOCKX lock is held
            // until the outer transaction ends.
            DataTable dtData = this.GetDataTable("BEGIN TRAN " +
                                  "SELECT NR,FILLDESC FROM " + mCompanyDef.Db.DatabaseName + "..L_SPECODES " + "(TABLOCKX) where codetype = " + dociden.ToString() + " AND MODULENR = " + appModule + " and specodetype = 0 and firmnr = " + this.GetDefinition.FirmInfo.Firmnr + " and specode = " +
                                  "'NEXT_" + whid + "' and spe_username = " + this.GetDefinition.UserId + " and BEGDATE < '" +
                                  DateTime.Now.ToString("yyyy-MM-dd") + "' and ENDDATE > '" + DateTime.Now.ToString("yyyy-MM-dd") + "' COMMIT TRAN");

            if (dtData != null && dtData.Rows.Count > 0)
            {
                hData = new Hashtable();
                // Only the first row is used; NR must be an int column and FILLDESC must not be
                // NULL, or the casts throw.
                hData.Add("NR", (int)dtData.Rows[0]["NR"]);
                hData.Add("FILLDESC", ((string)dtData.Rows[0]["FILLDESC"]).Trim());
            }

            return hData;
        }


        /// <summary>
        /// Set Max Fiche Num
        /// </summary>
        /// <param name="appModule"></param>
        /// <param name="dociden"></param>
        /// <param name="whid"></param>
        /// <param name="SqlConn"></param>
        /// <param name="SqlTrans"></param>
        /// <returns></returns>
        public string Set_MaxFicheNum(int appModule, int dociden, int whid, SqlConnection SqlConn, SqlTransaction SqlTrans)
        {
            // Reads the current number, advances it and writes it back. For example, FILLDESC
            // "A0099" becomes "A0100", and that value is returned.
            Hashtable hData = Get_MaxFicheNum(appModule, dociden, whid);
            if (hData != null)
            {
                string FillDesc = Numarator((string)hData["FILLDESC"]);     // Increased current algorithm
                string cmd = "update " + mCompanyDef.Db.DatabaseName + "..L_SPECODES" + " set FILLDESC = '" + FillDesc.Replace("'", "''") + "' where NR=" + (int)hData["NR"];


                int retValue = -1;

                // Module 35 with dociden 1 and module 44 with dociden 2 write through the caller's
                // connection and transaction; every other pair writes through the shared ones. The
                // read above always uses the shared connection.
                if ((appModule == 35 && dociden == 1) ||
                    (appModule == 44 && dociden == 2))
                {
                    retValue = this.PutDataTable(cmd, SqlConn, SqlTrans);
                }
                else
                {
                    retValue = this.PutDataTable(cmd);
                }


                // On the caller's-transaction path the row count comes back, so an update that
                // matches no row still counts as success; only -1 gives an empty string.
                if (retValue != -1)
                {
                    return FillDesc;
                }
                else
                {
                    return string.Empty;
                }
            }
            else
            {
                return string.Empty;
            }
        }


        /// <summary>
        /// Save data in Transaction
        /// </summary>
        /// <param name="Record">Record</param>
        /// <param name="longTablename">table</param>
        /// <param name="db">Db</param>
        /// <param name="transaction">trans</param>
        /// <param name="ErrMsg">Message</param>
        /// <returns>-1 orthewise</returns>
        public int Recording(IList<IField> Record, string longTablename, SqlConnection db, SqlTransaction transaction, out string ErrMsg)
        {
            // Builds a parameterized INSERT and returns the new identity value, or -1 with ErrMsg
            // set on a SQL error.
            string columList = string.Empty;
            string ValueList = string.Empty;
            string ReturnMsg = string.Empty;

            ErrMsg = string.Empty;

            SqlCommand cmd = new SqlCommand();
            cmd.Connection = db;
            cmd.Transaction = transaction;


            try
            {
                // Index 0 of Record is skipped, so the first field never goes into the INSERT;
                // fields 1 to n become @p1 to @pn.
                for (int i = 1; i < Record.Count; i++)
                {
                    string paramName = "@p" + i.ToString();

                    if (i == 1)
                    {
                        columList = QuoteName(Record[i].Name);
                        ValueList = paramName;
                    }
                    else
                    {
                        columList = columList + ',' + QuoteName(Record[i].Name);
                        ValueList = ValueList + ',' + paramName;
                    }

                    object colval = null;

                    // DBNull values are replaced according to type: a string becomes an empty
                    // string, a DateTime keeps DBNull so the column gets NULL, and any other type
                    // becomes 0.
                    if (Record[i].Type == typeof(string))
                    {
                        if (Record[i].Value == System.DBNull.Value)
                        {
                            colval = string.Empty;
                        }
                        else
                        {
                            colval = Record[i].Value;
                        }
                    }
                    else if (Record[i].Type == typeof(DateTime))
                    {
                        if (Record[i].Value == System.DBNull.Value)
                            colval = System.DBNull.Value;
                        else
                            colval = Record[i].Value;
                    }
                    else
                    {
                        if (Record[i].Value == System.DBNull.Value)
                            colval = 0;
                        else
                        {
                            colval = Record[i].Value;
                        }

                    }

                    // No SqlDbType is set, so the parameter type is inferred from the value.
                    cmd.Parameters.Add(new SqlParameter { ParameterName = paramName, Value = colval });
                }

                string firmaNum = mCompanyDef.FirmInfo.DBNAME + "..";

                // With fields ID, CODE (string, DBNull), DATE_ (DateTime) and AMOUNT (DBNull),
                // this builds "INSERT INTO db..[TBL]([CODE],[DATE_],[AMOUNT])
                // VALUES(@p1,@p2,@p3)SELECT SCOPE_IDENTITY()" with values '', the date and 0. A
                // Record with a single field gives "()", which fails as a SQL error.
                cmd.CommandText = "INSERT INTO " + firmaNum + QuoteName(longTablename) + "(" + columList + ") VALUES(" + ValueList + ')' +
                "SELECT SCOPE_IDENTITY()";

                // SCOPE_IDENTITY returns the identity created by this insert. For a table without
                // an identity column it returns NULL, and Convert.ToInt32 rejects that with an
                // exception this method does not catch.
                int result = Convert.ToInt32(cmd.ExecuteScalar());


                return result;
            }
            catch (SqlException ex)
            {
                // ErrMsg holds a fixed message followed by the table name and the server's error
                // text.
                ErrMsg = "Barcode fiþine veri yazýlýrken sunucuda bir hata ile karþýlaþýldý.\r\nTablo Ýsmi :" + longTablename + "\r\nSQL Hatasý :" + ex.Message;

                return -1;
            }
            finally
            {
                // Runs on every exit path, including exceptions that are not caught.
                GC.Collect();
            }
        }

        /// <summary>
        /// Wraps a table or column name in brackets
        /// </summary>
        /// <param name="name">Name</param>
        /// <returns>Bracketed name</returns>
        private static string QuoteName(string name)
        {
            // Closing brackets are doubled so a name cannot end the brackets early; "A]B" gives
            // "[A]]B]" and null gives "[]".
            return "[" + (name ?? string.Empty).Replace("]", "]]") + "]";
        }

        /// <summary>
        /// Executes the stored procedure
        /// </summary>
        /// <param name="StoredProcName">The stored procedure name</param>
        /// <param name="parameterList">List of sp parameters</param>
        /// <returns>Dataset</returns>
        public DataSet ExecuteProcedureReader(string StoredProcName, Hashtable parameterList)
        {

            // Collects every result set the procedure returns, one DataTable each.
            DataSet ReturnDataSet = new DataSet();
            SqlDataAdapter myAdapter = null;
            int j = 0;

            try
            {
                // Runs on the shared connection, inside the shared transaction when one is active.
                SqlCommand myFunctionCommand = new SqlCommand(StoredProcName, conn, trans);
                myFunctionCommand.CommandType = CommandType.StoredProcedure;

                if (parameterList != null)
                {
                    foreach (string key in parameterList.Keys)
                    {

                        myFunctionCommand.Parameters.AddWithValue(key, parameterList[key]);
                        // Keys starting with "@RET" become output parameters and all others become
                        // input. j follows the order in which parameters are added, which is the
                        // Hashtable's enumeration order.
                        if (key.StartsWith("@RET"))
                        {
                            myFunctionCommand.Parameters[j].Direction = ParameterDirection.Output;
                        }
                        else
                        {
                            myFunctionCommand.Parameters[j].Direction = ParameterDirection.Input;
                        }

                        j++;
                    }
                }

                myAdapter = new SqlDataAdapter(myFunctionCommand);
                // Fill reads every result set and closes the reader; output parameter values are
                // available only after that.
                myAdapter.Fill(ReturnDataSet);

                // the output values (@RET...) go back to the caller's list
                foreach (SqlParameter param in myFunctionCommand.Parameters)
                {
                    // Output values are written back into the caller's Hashtable under the same
                    // key. Key enumeration has already finished at this point, so the table is not
                    // changed while it is being enumerated.
                    if (param.Direction == ParameterDirection.Output)
                        parameterList[param.ParameterName] = param.Value;
                }

            }
            catch (Exception ex)
            {
                // Any error is rethrown to the caller rather than turned into a return code.
                throw ex;
            }
            return ReturnDataSet;
        }


        /// <summary>
        /// Executes the stored procedure
        /// </summary>
        /// <param name="StoredProcName">The stored procedure name</param>
        /// <param name="parameterList">List of sp parameters</param>
        /// <returns>int</returns>
        public int ExecuteNonQueryProcedure(string StoredProcName, Hashtable parameterList)
        {
            int retVal = 0;
            int j = 0;

            try
            {
                // Runs on the shared connection, inside the shared transaction when one is active.
                SqlCommand myFunctionCommand = new SqlCommand(StoredProcName, conn, trans);
                myFunctionCommand.CommandType = CommandType.StoredProcedure;

                if (parameterList != null)
                {
                    foreach (string key in parameterList.Keys)
                    {

                        myFunctionCommand.Parameters.AddWithValue(key, parameterList[key]);
                        if (key.StartsWith("@RET"))
                        {
                            myFunctionCommand.Parameters[j].Direction = ParameterDirection.Output;
                        }
                        else
                        {
                            myFunctionCommand.Parameters[j].Direction = ParameterDirection.Input;
                        }

                        j++;
                    }
                }

                // Returns the row count reported by the server, which is -1 when the procedure
                // sets NOCOUNT ON.
                retVal = myFunctionCommand.ExecuteNonQuery();

                // the output values (@RET...) go back to the caller's list
                foreach (SqlParameter param in myFunctionCommand.Parameters)
                {
                    // As in ExecuteProcedureReader, @RET values are copied back into the caller's
                    // Hashtable.
                    if (param.Direction == ParameterDirection.Output)
                        parameterList[param.ParameterName] = param.Value;
                }

            }
            catch (Exception ex)
            {
                // Any error is rethrown to the caller rather than turned into a return code.
                throw ex;
            }
            return retVal;
        }

        #endregion

    }
}
