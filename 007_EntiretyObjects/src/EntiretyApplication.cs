/*
 * Backs a COM-exposed entry point with a single shared SqlServerDAL held in a static field, so
 * every instance's connection, query and login calls act on the same data-access object. LoginEx
 * only attempts a database login when the DAL opens, the key code is one of five accepted values,
 * and, except for key code 2144, ActivationCheck passes. ActivationCheck reads an encrypted value
 * from the current user's registry, decrypts it with DES, and compares it with a disk volume
 * serial obtained through WMI by MyVolumeSerial. The successful login result is kept in the static
 * isLogin flag, and Close disposes the shared DAL for all instances.
 */
namespace EntiretyObjects
{
    using eB0fsBdO0bKNOpdSrV;
    using Microsoft.Win32;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Management;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security.Cryptography;
    using System.Text;

    [ClassInterface(ClassInterfaceType.None)]
    public class EntiretyApplication : IEntiretyApplication
    {
        /// <summary>
        /// Static, so a successful login stays visible to every instance and to later LoginEx calls
        /// until something resets it.
        /// </summary>
        public static bool isLogin = false;
        
        public static SqlServerDAL objSqlServerDAL;

        private string _deger;

        public EntiretyApplication()
        {
            // Each construction reassigns the shared static field, so all instances end up using
            // whatever GetInstance returned last.
            EntiretyApplication.objSqlServerDAL = SqlServerDAL.GetInstance();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ActivationCheck()
        {
            // Returns true only when a stored registry value decrypts to exactly the current
            // volume serial; any failure along the way yields false.
            Func<string, string> myVolumeSerial = new Func<string, string>(MyVolumeSerial);
            string desKey = JBEgOLg18tePJj7uUA.owsjY982g(0);
            string desIv = JBEgOLg18tePJj7uUA.owsjY982g(20);
            // Decrypts Base64 text with DES, using the ASCII bytes of the key and IV strings; DES
            // needs 8-byte key and IV, so other lengths throw here.
            Func<string, string> func1 = (cryptedString) =>
                 {
                     byte[] keyBytes = Encoding.ASCII.GetBytes(desKey);
                     byte[] ivBytes = Encoding.ASCII.GetBytes(desIv);
                     if (string.IsNullOrEmpty(cryptedString))
                         throw new ArgumentNullException(JBEgOLg18tePJj7uUA.owsjY982g(29572));
                     DESCryptoServiceProvider desCryptoServiceProviderx = new DESCryptoServiceProvider();
                     MemoryStream memoryStream = new MemoryStream(Convert.FromBase64String(cryptedString));
                     CryptoStream cryptoStream = new CryptoStream((Stream)memoryStream, desCryptoServiceProviderx.CreateDecryptor(keyBytes, ivBytes), CryptoStreamMode.Read);
                     StreamReader streamReader = new StreamReader((Stream)cryptoStream);
                     return streamReader.ReadToEnd();
                 };
            // If the subkey is absent this is null, and GetValue below throws; the empty catch
            // then leaves str empty so the check fails.
            RegistryKey subKey = Registry.CurrentUser.OpenSubKey(JBEgOLg18tePJj7uUA.owsjY982g(40), true);
            string str = string.Empty;
            try
            {
                str = (string)subKey.GetValue(JBEgOLg18tePJj7uUA.owsjY982g(86));
                subKey.Close();
            }
            catch (Exception)
            {
            }
            bool flag = false;
            // A missing or empty stored value means not activated without trying to decrypt.
            if (str == null || !(str != ""))
                flag = false;
            else
            {
                try
                {
                    // Bad Base64, a wrong key or a WMI error throws into the empty catch, leaving
                    // flag false.
                    if (!(myVolumeSerial(JBEgOLg18tePJj7uUA.owsjY982g(116)) != func1(str)))
                        flag = true;
                    else
                        flag = false;
                }
                catch (Exception)
                {
                }
            }
            return flag;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Close()
        {
            // Disposes the static DAL, which affects every instance, not just this one.
            EntiretyApplication.objSqlServerDAL.Dispose();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool isConnection()
        {
            bool isConnection = EntiretyApplication.objSqlServerDAL.isConnection();
            return isConnection;
        }
       
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ConnectionEx(string Username, string Password, string Databasename, string Servername) 
        {
            EntiretyApplication.objSqlServerDAL.ConnectionEx(Username, Password, Databasename, Servername);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int putData(string Query) 
        {
            // Passes the query text straight through and returns the DAL's integer result
            // unchanged.
            int add = EntiretyApplication.objSqlServerDAL.PutDataTable(Query);
            return add;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool LoginEx(
          string Username,
          string Password,
          int Firmnum,
          int Firmdnmnum,
          int KeyCode)
        {
            // Only these five key codes allow a login attempt.
            int[] intArray = new int[5]
            {
                2144,
                4535102,
                6358756,
                22205607,
                50007599
            };
            bool flag1 = true;
            // Key code 2144 skips the registry and volume activation check entirely.
            if (KeyCode != 2144)
                flag1 = this.ActivationCheck();
            bool flag2;
            // Open() is called first, so a connection attempt happens even when the key code or
            // activation then rejects the login.
            if (EntiretyApplication.objSqlServerDAL.Open() && ((IEnumerable<int>)intArray).Contains<int>(KeyCode) && flag1)
                EntiretyApplication.isLogin = EntiretyApplication.objSqlServerDAL.Login(Username, Password, Firmnum, Firmdnmnum);
            // isLogin is only assigned when all three conditions hold, otherwise the value left by
            // an earlier call is returned.
            flag2 = EntiretyApplication.isLogin;
            return flag2;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void setdeger(string b)
        {
            this.getDeger = b;
        }

        public string getDeger
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._deger;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._deger = value;
            }
        }

        public int getMajorVersion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                int num1 = 2;
                return num1;
            }
        }

        public int getMinorVersion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                int num1 = 30;
                return num1;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IData NewDataObject(DataObjectType DataType)
        {
            // Wraps a new Data of the requested type behind the IData interface.
            IData data = (IData)new Data(DataType);
            IData data2 = data;
            return data2;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string MyVolumeSerial(string driveLetter)
        {
            // A null or empty drive letter is replaced by a default value before building the WMI
            // path.
            if (string.IsNullOrEmpty(driveLetter) || driveLetter == null)
                driveLetter = JBEgOLg18tePJj7uUA.owsjY982g(122);
            // Builds a WMI object path around the drive letter; Get() loads the instance and
            // throws if it does not exist.
            ManagementObject managementObject = new ManagementObject(JBEgOLg18tePJj7uUA.owsjY982g(128) + driveLetter + JBEgOLg18tePJj7uUA.owsjY982g(188));
            managementObject.Get();
            string volumeSerial = managementObject[JBEgOLg18tePJj7uUA.owsjY982g(196)].ToString();
            return volumeSerial;
        }
    }
}
