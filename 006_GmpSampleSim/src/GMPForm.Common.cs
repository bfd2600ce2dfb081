/*
 * Connects the simulator form to the GMP DLL. On load it opens or creates a SQLite file, checks
 * the DLL version and lists interface handles in a tree. Menu, timer and button handlers then
 * start, switch, void and reload transactions through GMPSmartDLL and Json_GMPSmartDLL calls.
 * Shared form state links them: CurrentInterface picks the device, ACTIVE_TRX_HANDLE holds the one
 * transaction handle the calls use, and per-interface dictionaries cache departments, tax rates,
 * exchange rates and 24-byte unique IDs. Non-success return codes go through HandleErrorCode, and
 * tree child nodes are added or removed alongside the DLL calls.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Data.SQLite;
using System.Data;
using System.Data.Common;
using System.Threading;
using System.Diagnostics;

namespace GmpSampleSim
{
    public partial class GMPForm : Form
    {
        // Data Fields
        #region DataFields
        public ulong ACTIVE_TRX_HANDLE                                                          // Returns active transaction handle
        {
            get { return ActiveTransactionHandle; }                                             // For ECR or PC implementation store transaction handles with their associated interface handle value and find the associated handle with interface handles
            // Each assignment also refreshes the label in hex with at least two digits, so 0x1A3
            // shows as "1A3" and a handle reset to 0 shows as "00".
            set
            {
                ActiveTransactionHandle = value;
                m_lblCurrentTransactionHandle.Text = value.ToString("X2");
            }
        }
        #endregion

        /// <summary>
        /// Buffer of 24 bytes filled by GMP_GetDllVersion in Form1_Load and turned into text with
        /// GMP_Tools.SetEncoding for the version check.
        /// </summary>
        public byte[] m_dllVersion = new byte[24];

        /// <summary>
        /// Static clock that timer1_Tick moves forward one second per tick to drive the time and
        /// date labels.
        /// </summary>
        public static DateTime ApplicationTime { get; set; }                                    // Holds application time

        private List<ST_ITEM> stItemList = new List<ST_ITEM>();                                 // Item List

        /// <summary>
        /// Both menu items go into the context menu in Form1_Load, where their Click events are
        /// bound to the background-start and switch handlers below.
        /// </summary>
        private MenuItem myMenuItem1 = new MenuItem("Start Background Transaction");            // Starts background transaction for current transaction handle
        private MenuItem myMenuItem2 = new MenuItem("Switch Background To Foreground");         // Switches current transaction handle's background transaction to foreground

        private ContextMenu mnu = new ContextMenu();                                            // Background&Foreground context menus

        /// <summary>
        /// True until the first timer tick, which uses it to run a one-time minimize-and-pair step.
        /// </summary>
        private bool ilkkez = true;

        /// <summary>
        /// Wraps m_dataTable so reads and writes of table go straight to that field.
        /// </summary>
        private DataTable table
        {
            get { return m_dataTable; }
            set { m_dataTable = value; }
        }


        #region Localization Calculator Methods                                        // For Localization Methods
               // Calculator Methods
        public class DepartmentsTaxRates
        {
            /// <summary>
            /// TaxRate is filled in GetDepartments with a whole percent (device tax rate divided by
            /// 100), and DepartmentNumber is the zero-based button position.
            /// </summary>
            public DepartmentsTaxRates(int departmentNumber, uint taxRate)
            {
                DepartmentNumber = departmentNumber;
                TaxRate = taxRate;
            }

            public int DepartmentNumber { get; set; }
            public uint TaxRate { get; set; }
        }

        #endregion


        private void ChangeCurrentInterface(uint NewInterface)
        {
            CurrentInterface = NewInterface;


            #region --->  Enable Department Button Names on Expresso
            // These preset arrays are replaced by TryGetValue, which sets each out variable to
            // null when the interface has no cached entry, so the null checks below detect
            // interfaces not yet loaded.
            ST_DEPARTMENT[] StDept = new ST_DEPARTMENT[8]; ST_TAX_RATE[] taxList = new ST_TAX_RATE[12]; ST_EXCHANGE[] exList = new ST_EXCHANGE[10];

            TransactionDepartmentList.TryGetValue(CurrentInterface, out StDept);
            TransactionTaxRateList.TryGetValue(CurrentInterface, out taxList);
            TransactionExchangeList.TryGetValue(CurrentInterface, out exList);

            // Button labels are only rewritten when both departments and tax rates are cached for
            // this interface; otherwise the previous interface's labels stay on screen.
            if (StDept != null && taxList != null)
            {
                Button[] deptButtons3 = { m_btnK_017, m_btnK_018, m_btnK_019, m_btnK_020, m_btnK_021, m_btnK_022, m_btnK_023, m_btnK_024 };

                for (int i = 0; i < 8; i++)
                {
                    if (i <= 7)
                    {
                        // Tax rates are held in hundredths of a percent, so a rate of 825 prints
                        // as "%8.25" under the department name; the fractional part is printed
                        // without zero padding.
                        deptButtons3[i].Text = string.Format("{0}" + Environment.NewLine + "%{1}.{2}", StDept[i].szDeptName, taxList[StDept[i].u8TaxIndex].taxRate / 100, taxList[StDept[i].u8TaxIndex].taxRate % 100);
                    }
                }
            }
            #endregion

            #region --->  Enable Exchange Rates in Combo Box in Expresso
            if (exList != null)
            {
                // The list is rebuilt from scratch so the fixed TL line always sits at index 0,
                // which SelectedIndex = 0 later picks as the default currency.
                m_comboBoxCurrency.Items.Clear();

                m_comboBoxCurrency.Items.Add("949 > TL 1TRL  = 1.00TL");

                // The loop walks the cached exchange array until it meets an entry whose code is
                // 0, which marks the end of the filled records.
                for (int i = 0; exList[i].code != 0; i++)
                {
                    string fullWidthRate = "";

                    // Each known prefix gets a fixed three-digit code in front of the "> "
                    // separator, and any other prefix gets "000".
                    switch (exList[i].prefix)
                    {
                        case "USD":
                            fullWidthRate += "840 > ";
                            break;
                        case "EUR":
                            fullWidthRate += "978 > ";
                            break;
                        case "JPY":
                            fullWidthRate += "826 > ";
                            break;
                        default:
                            fullWidthRate += "000 > ";
                            break;
                    }

                    // The rate is in hundredths with a zero-padded fraction, so a rate of 3205 for
                    // USD shows as "USD 1$  = 32.05TL" when the sign is "$".
                    fullWidthRate += string.Format("{0} 1{1}  = {2}.{3}TL", exList[i].prefix, exList[i].sign, exList[i].rate / 100, (exList[i].rate % 100).ToString().PadLeft(2, '0'));

                    m_comboBoxCurrency.Items.Add(fullWidthRate);
                }
                m_comboBoxCurrency.SelectedIndex = 0;
            }
            #endregion

            // Runs last so interface details are loaded after the cached lists have been shown.
            GetInterfaceInfo(CurrentInterface);
        }

        // For background or switch between foreground and background transactions
        void StartBackgroundTransaction_Click(Object sender, EventArgs e)
        {
            // A flag of 1 asks FP3_Start for a background transaction; the new handle comes back
            // in topReturnCode.
            byte backgroundFlag = 1; uint retVal = 0; ulong topReturnCode = 0;
            // Passes the interface's 24-byte unique ID, TsmSign with its length (0 when it is
            // null), no extra data and a timeout argument of 10000.
            retVal = GMPSmartDLL.FP3_Start(CurrentInterface, ref topReturnCode, backgroundFlag, GetUniqueIdByInterface(CurrentInterface), 24, TsmSign, TsmSign == null ? 0 : TsmSign.Length, null, 0, 10000);

            if (retVal != 0)
            {
                HandleErrorCode(retVal);
                return;
            }
            // Runs only on success; the new handle becomes ACTIVE_TRX_HANDLE and appears in the
            // tree as a "BG" child of the interface node.
            AddTrxHandles(CurrentInterface, topReturnCode, backgroundFlag);
        }

        // For background or switch between foreground and background transactions
        void SwitchBackgroundToForeground_Click(Object sender, EventArgs e)
        {
            // Takes the current active handle, which for a background transaction is the one set
            // by StartBackgroundTransaction_Click.
            ulong transactionHandle = GetTransactionHandle(CurrentInterface);
            uint retVal = GMPSmartDLL.FP3_FunctionLoadBackGroundHandleToFront(CurrentInterface, transactionHandle, 10000);

            if (retVal != 0)
            {
                HandleErrorCode(retVal);
                return;
            }
            // After the device moves the handle to the front, the ticket is fetched again so the
            // screen shows that transaction's state.
            ReloadTransaction();

        }

        // Creates file if it does not exists for SQLite & Expresso Unique Transaction ID Storage
        private void CreateDbFile()
        {
            bool CreateTable = false;
            // The file name carries GMP_SIM_VERSION, so each simulator version keeps its own
            // database file.
            if (!File.Exists("GMPSimulatorDb_" + GMP_SIM_VERSION + ".sqlite"))
            {
                SQLiteConnection.CreateFile("GMPSimulatorDb_" + GMP_SIM_VERSION + ".sqlite");
                // The table is created only when the file was created in this call; an existing
                // file is opened as-is.
                CreateTable = true;
            }

            m_dbConnection = new SQLiteConnection("Data Source=GMPSimulatorDb_" + GMP_SIM_VERSION + ".sqlite;Version=3;");
            // The connection stays open in m_dbConnection for later unique-ID storage by other
            // code on this form.
            m_dbConnection.Open();

            if (CreateTable)
            {
                // Id autoincrements, and each row holds a unique ID string with its record time.
                string sql = "CREATE TABLE [UniqueIdData] ('Id' INTEGER PRIMARY KEY AUTOINCREMENT UNIQUE, 'UniqueId' VARCHAR NOT NULL, 'RecordTime' DateTime NOT NULL )";
                SQLiteCommand command = new SQLiteCommand(sql, m_dbConnection);
                command.ExecuteNonQuery();
            }
        }

        // Formload events
        private void GMPForm_Shown(object sender, EventArgs e)
        {
            button3.Text = "->";
            // Fixes the window size each time the form is first shown, overriding any size set at
            // design time.
            this.Size = new Size(796, 790);

        }

        // Formload Events 
        private void Form1_Load(object sender, EventArgs e)
        {
            /// Delegate Support Handler

            System.Windows.Forms.Control.CheckForIllegalCrossThreadCalls = false;
            /// 

            m_rbSingleMode.Checked = true;

            // Builds the background/foreground context menu once per load; binding the events here
            // means each click handler runs once per click.
            mnu.MenuItems.Add(myMenuItem1);
            mnu.MenuItems.Add(myMenuItem2);
            myMenuItem1.Click += StartBackgroundTransaction_Click;
            myMenuItem2.Click += SwitchBackgroundToForeground_Click;


            toolTip2.ToolTipIcon = ToolTipIcon.Info;
            toolTip2.IsBalloon = true;
            // ShowAlways lets the balloon show even when the form is not the active window.
            toolTip2.ShowAlways = true;

            // Set the ToolTip text.
            toolTip2.SetToolTip(this.m_lblCurrentTransactionHandle, "Double-Click for switch background to foreground");
            
            /// End Delegate Support Handler
            m_Date_Start.Format = m_Date_Finish.Format = DateTimePickerFormat.Custom;
            // Both pickers share the same custom format, so start and finish show full date and
            // time to the second.
            m_Date_Start.CustomFormat = m_Date_Finish.CustomFormat = "dd/MM/yyyy HH:mm:ss";
            m_lblVersion.Text = GMP_SIM_VERSION;

            // Opens the database before anything else on the form might need m_dbConnection.
            CreateDbFile();                                  // Create file if it does not exist for SQLite & Expresso Unique Transaction ID Storage

            parsClass = new ParserClass();                   // Expecto data parser funtion holder class
            dispClass = new DisplayClass();                  // Expecto UI Support Class
            errClass = new ErrorClass();                     // Expecto Error Codes and Messages Handler

            m_btnTest.Visible = false;
            // These static back-references must be set before the helper classes are used, because
            // they reach the form through them.
            DisplayClass.dispCls = this;
            ParserClass.MainControls = this;
            ErrorClass.errCls = this;

            Test.TestForm = this;

            // The culture comes from the saved setting, which the language menu handlers change
            // before restarting.
            Localization.Culture = new CultureInfo(GmpSampleSim.Properties.Settings.Default.DefaultCulture);
            LocalizationClass.gmpUI = this;

            LocalizationClass localizationClass = new LocalizationClass();  // For localization Methods
            localizationClass.SetDefault();

            m_cmbInvoiceType.SelectedIndex = 0;
            radioButton1.Checked = true;
            radioButton10.Checked = true;
            radioButton6.Checked = true;
            radioButton13.Checked = true;


            tabControl1.SelectedTab = tabPage11;
            groupBox16.Visible = false;
            groupBox17.Visible = false;


            // Zeroes the buffer so bytes the DLL does not write stay zero when it is turned into
            // text.
            Array.Clear(m_dllVersion, 0, m_dllVersion.Length);

            // A non-success return and a version string that compares lower than the minimum both
            // show the same warning, and loading continues either way.
            if (GMPSmartDLL.GMP_GetDllVersion(m_dllVersion) != (uint)EReturnCode.RC_SUCCESS)
            {
                MessageBox.Show("Uncompatible DLL Version.\nDll Version Expected (minimum): 1602030800\nDll Version Found : " + GMP_Tools.SetEncoding(m_dllVersion), "ERROR", MessageBoxButtons.OK);
            }
            else if (String.Compare((GMP_Tools.SetEncoding(m_dllVersion)), "1602030800") < 0) // DLL VERSIYON KONTROLU.
            {
                // String.Compare is a text comparison, which matches numeric order here because
                // both version strings are ten digits long.
                MessageBox.Show("Uncompatible DLL Version.\nDll Version Expected (minimum): 1602030800\nDll Version Found : " + GMP_Tools.SetEncoding(m_dllVersion), "ERROR", MessageBoxButtons.OK);
            }

            /// Interface Treeview

            uint[] interfaceList = new uint[20];
            // Asks for at most 20 interface handles; the return value is how many were written
            // into the array.
            uint nbInterface = GMPSmartDLL.FP3_GetInterfaceHandleList(interfaceList, (uint)interfaceList.Length);

            for (int i = 0; i < nbInterface; i++)
            {
                byte[] id = new byte[64];
                // Each handle's ID is read into a 64-byte buffer and shown after the handle in
                // eight-digit hex.
                GMPSmartDLL.FP3_GetInterfaceID(interfaceList[i], id, (uint)id.Length);
                TreeNode node = new TreeNode(interfaceList[i].ToString("X8") + "-" + GMP_Tools.SetEncoding(id));
                // The Tag holds the interface handle as a boxed uint, which AddTrxHandles and
                // DeleteTrxHandles cast back to match nodes.
                node.Tag = interfaceList[i];
                m_treeHandleList.Nodes.Add(node);
            }
            // Selecting the first node makes the first interface the starting selection when any
            // were found.
            if (m_treeHandleList.Nodes.Count > 0)
                m_treeHandleList.SelectedNode = m_treeHandleList.Nodes[0];
        }

        private void AddTrxHandles(uint hInt, ulong hTrx, byte IsBackGround)
        {
            // The active handle is set before the tree search, so it changes even if no interface
            // node matches hInt.
            ACTIVE_TRX_HANDLE = hTrx;
            foreach (TreeNode node in m_treeHandleList.Nodes)
            {
                // Transaction nodes are added only under the top-level node whose Tag equals hInt,
                // labelled with the hex handle plus "FG" or "BG".
                if ((uint)node.Tag == hInt)
                {
                    if (IsBackGround == 0)
                        node.Nodes.Add(hTrx.ToString("X2") + " FG").Tag = hTrx;
                    else
                        node.Nodes.Add(hTrx.ToString("X2") + " BG").Tag = hTrx;
                    // Stops after the first matching interface node so the handle is added once.
                    return;
                }
            }
        }

        private void DeleteTrxHandles(uint hInt, ulong hTrx)
        {
            foreach (TreeNode node in m_treeHandleList.Nodes)
            {
                if ((uint)node.Tag == hInt)
                {
                    foreach (TreeNode node1 in node.Nodes)
                    {
                        // Child Tags are boxed ulong handles set in AddTrxHandles, so the cast
                        // matches the type stored there.
                        if ((ulong)node1.Tag == hTrx)
                        {
                            node.Nodes.Remove(node1);
                            // The active handle is cleared only when the removed node belongs to
                            // the current interface and is the active handle; removing another
                            // interface's node leaves it unchanged.
                            if (CurrentInterface == hInt && ACTIVE_TRX_HANDLE == hTrx)
                                ACTIVE_TRX_HANDLE = 0;

                            // Both loops stop after the first match, so only one node is removed
                            // per call.
                            break;
                        }
                    }
                    break;
                }
            }
        }

        private void InterfaceRadioButonChanged(object sender, EventArgs e)
        {
            RadioButton rb = (RadioButton)sender;
            // The radio button's Tag must hold a boxed uint interface handle for this cast to
            // work.
            ChangeCurrentInterface((uint)rb.Tag);
        }

        private void clearGroupBox()
        {
            // Hides each group box placed directly on tabPage5.
            foreach (GroupBox tmpGB in tabPage5.Controls)
            {
                if (tmpGB != null)
                {
                    tmpGB.Visible = false;
                }
            }
        }

        /// <summary>
        /// Fixed-size buffers kept on the form: 40 message flags, a 128-byte file directory bitmap
        /// and a two-slot key state.
        /// </summary>
        private uint[] userMessageFlags = new uint[40];
        private byte[] m_FileDirBitmap = new byte[128];
        int[] keyPressed = new int[2];

        public void HandleErrorCode(uint errorCode)
        {
            ulong trHandle = 0;

            // The message is shown first for every code, including the redirect case handled
            // below.
            ErrorClass.DisplayErrorMessage(errorCode);

            // When the device redirects a transaction to the foreground, a new transaction is
            // started on the current interface with the form's isBackground flag and unique ID.
            if (errorCode == (uint)EReturnCode.RC_TRX_REDIRECTED_TO_FOREGROUND)
            {
                uint retval = GMPSmartDLL.FP3_Start(CurrentInterface, ref trHandle, isBackground, GetUniqueIdByInterface(CurrentInterface), 24, TsmSign, TsmSign == null ? 0 : TsmSign.Length, null, 0, 10000);
                // The returned handle is added to the tree and made active whatever FP3_Start
                // returned.
                AddTrxHandles(CurrentInterface, trHandle, isBackground);
                // If a transaction is already running, ReloadTransaction shows it instead, and its
                // return code is the one displayed next.
                if (retval == (uint)EReturnCode.RC_TRX_ALREADY_IN_PROGRESS)
                    retval = ReloadTransaction();
                ErrorClass.DisplayErrorMessage(retval);
            }
        }

 
        #region Localization                                                           // Language Conversion Methods

        private void m_langOpt_trTR_Click(object sender, EventArgs e)
        {
            // Switching happens only when the saved culture is "en-GB"; any other value shows the
            // already-Turkish notice.
            if (GmpSampleSim.Properties.Settings.Default.DefaultCulture == "en-GB")
            {

                GmpSampleSim.Properties.Settings.Default.DefaultCulture = "tr-TR";
                // The setting is saved before the prompt, so even on Cancel the new language
                // applies at the next launch through Form1_Load.
                GmpSampleSim.Properties.Settings.Default.Save();

                if (MessageBox.Show("Program will be restarted", "Warning!", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.OK)
                {
                    Application.Exit();
                    // Starts a new process by executable name after asking the application to
                    // exit, so the restarted instance reads the saved culture.
                    Process.Start("GmpSampleSim.exe");
                }
            }
            else
            {
                MessageBox.Show("Dil Zaten Turkce", "Warning!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void m_langOpt_enGB_Click(object sender, EventArgs e)
        {
            // Mirror of the Turkish handler: it acts only when the saved culture is "tr-TR" and
            // saves "en-GB" before prompting.
            if (GmpSampleSim.Properties.Settings.Default.DefaultCulture == "tr-TR")
            {

                GmpSampleSim.Properties.Settings.Default.DefaultCulture = "en-GB";
                GmpSampleSim.Properties.Settings.Default.Save();

                if (MessageBox.Show("Program Tekrar Başlatılacak", "Uyarı!", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.OK)
                {
                    Application.Exit();
                    Process.Start("GmpSampleSim.exe");
                }
            }
            else
            {
                MessageBox.Show("System language is already English", "Warning!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        #endregion

        private uint GetCurrency()
        {
            uint retVal;
            // Room for four currency profiles, which the JSON call fills by reference.
            ST_EXCHANGE_PROFILE[] exchangeProfiles = new ST_EXCHANGE_PROFILE[4];
            retVal = Json_GMPSmartDLL.FP3_GetCurrencyProfile(CurrentInterface, ref exchangeProfiles);

            if (retVal != (uint)EReturnCode.RC_SUCCESS)
            {
                HandleErrorCode(retVal);
                return retVal;
            }
            // Clears the list only after a successful read, so a failed call leaves the previous
            // entries in place.
            m_comboBoxCurrency.Items.Clear();
            m_comboBoxCurrency.Items.Add("949 > TL 1TRL  = 1.00TL");
            foreach (ST_EXCHANGE_PROFILE exProfile in exchangeProfiles)
            {
                foreach (ST_EXCHANGE ex in exProfile.ExchangeRecords)
                {
                    // The rate is scaled by its own digit count, so a rate of 3245 with two cent
                    // digits prints as 32.45, followed by the profile name.
                    m_comboBoxCurrency.Items.Add(ex.code.ToString() + " > " + ex.prefix + " 1" + ex.sign + " = " + (ex.rate / Math.Pow(10, ex.numberOfCentDigit)).ToString() + " TL  Profile : " + exProfile.ProfileName);
                }
            }
            // Index 0 is always the fixed TL entry added above.
            m_comboBoxCurrency.SelectedIndex = 0;
            return retVal;
        }

        private uint GetDepartments()
        {
            Button[] deptButtons = { m_btnK_017, m_btnK_018, m_btnK_019, m_btnK_020, m_btnK_021, m_btnK_022, m_btnK_023, m_btnK_024 };
            uint retVal = 0;
            // Counts how many tax rates have arrived; each page starts at this index and asks only
            // for the remaining slots out of 8.
            byte currentStartIndex = 0;
            byte currentDepartmentIndex = 0;
            // Shared field that each paged call overwrites with the number of records in its page.
            numberOfTotalRecordsReceived = 0;
            stTaxRates = new ST_TAX_RATE[8];

            stDepartments = new ST_DEPARTMENT[12];
            for (int i = 0; i < stDepartments.Length; i++)
            {
                // Every slot is filled before the call so the department array passed by reference
                // holds no null entries.
                stDepartments[i] = new ST_DEPARTMENT();
            }

            // First get tax rates then get departments to display them on the buttons.
            do
            {
                // Pages through tax rates: for example, if the first call returns 5 records, the
                // next asks from index 5 for 3 more, and the loop ends once 8 have arrived.
                retVal = Json_GMPSmartDLL.FP3_GetTaxRates_Ex(CurrentInterface, currentStartIndex, ref numberOfTotalTaxRates, ref numberOfTotalRecordsReceived, ref stTaxRates, 8 - currentStartIndex);
                if (retVal != (uint)EReturnCode.RC_SUCCESS)
                {
                    // Any failed page returns at once, leaving the buttons, caches and calculator
                    // list unchanged.
                    return retVal;
                }
                currentStartIndex += (byte)numberOfTotalRecordsReceived;
            } while (8 - currentStartIndex != 0);

            do
            {
                // The same paging for departments, which fills up to 12 records and reuses the
                // shared received-count field.
                retVal = Json_GMPSmartDLL.FP3_GetDepartments_Ex(CurrentInterface, currentDepartmentIndex, ref numberOfTotalDepartments, ref numberOfTotalRecordsReceived, ref stDepartments, 12 - currentDepartmentIndex);
                if (retVal != (uint)EReturnCode.RC_SUCCESS)
                {
                    return retVal;
                }
                currentDepartmentIndex += (byte)numberOfTotalRecordsReceived;
            } while (12 - currentDepartmentIndex != 0);

            this.comboBoxEBiletDepartment.Items.Clear();

            // currentStartIndex is 8 here, so only the first 8 departments get buttons and combo
            // entries.
            for (int i = 0; i < currentStartIndex; i++)
            {
                if (i <= 7)
                {
                    deptButtons[i].Text = string.Format("{0}" + Environment.NewLine + "%{1}.{2}", this.stDepartments[i].szDeptName, this.stTaxRates[this.stDepartments[i].u8TaxIndex].taxRate / 100, this.stTaxRates[this.stDepartments[i].u8TaxIndex].taxRate % 100); ;
                    // The combo entry shows the department name with its whole-percent tax, for
                    // example "FOOD - %8" for a rate of 825.
                    this.comboBoxEBiletDepartment.Items.Add(this.stDepartments[i].szDeptName + " - %" + (this.stTaxRates[this.stDepartments[i].u8TaxIndex].taxRate / 100).ToString());
                }
            }

            // Selects the first department; this needs at least one entry added in the loop above.
            this.comboBoxEBiletDepartment.SelectedIndex = 0;
            
            // Caches are added only on the first load for an interface; later calls refresh the
            // screen but keep the arrays stored first.
            if (!TransactionTaxRateList.ContainsKey(CurrentInterface))
                TransactionTaxRateList.Add(CurrentInterface, stTaxRates);

            if (!TransactionDepartmentList.ContainsKey(CurrentInterface))
                TransactionDepartmentList.Add(CurrentInterface, stDepartments);

            // For calculator pop-up.
            departments = new List<DepartmentsTaxRates>();
            // Bounded by the record count of the last department page and by 8, with each entry
            // using the department's whole-percent tax for the calculator pop-up.
            for (int i = 0; i < numberOfTotalRecordsReceived; i++)
            {
                if (i <= 7)
                {
                    departments.Add(new DepartmentsTaxRates(i, (uint)(this.stTaxRates[this.stDepartments[i].u8TaxIndex].taxRate / 100)));
                }
            }
            // End 

            return retVal;
        }

        private uint OnBnClickedButtonVoidAll()
        {
            uint retVal = (uint)EReturnCode.RC_SUCCESS;
            ST_TICKET resp = new ST_TICKET();

            // In batch mode nothing is sent: void-all and close requests are serialized and queued
            // with AddIntoCommandBatch.
            if (m_rbBatchMode.Checked == true)
            {
                Byte[] gmpReqBuf = new Byte[1024];

                int bufLength = GMPSmartDLL.prepare_VoidAll(gmpReqBuf, gmpReqBuf.Length);
                AddIntoCommandBatch("prepare_VoidAll", (uint)EFunctionCodes.FC_FP3_VOID_ALL, gmpReqBuf, bufLength);

                // The buffer is zeroed between requests so the close request does not carry
                // leftover bytes from the void request.
                Array.Clear(gmpReqBuf, 0, gmpReqBuf.Length);
                bufLength = 0;

                bufLength = GMPSmartDLL.prepare_Close(gmpReqBuf, gmpReqBuf.Length);
                AddIntoCommandBatch("prepare_Close", (uint)EFunctionCodes.FC_FP3_VOID_ALL, gmpReqBuf, bufLength);
            }
            else
            {
                // In direct mode, the void goes first and the close follows only if it succeeds;
                // either failure is reported and returned at once.
                retVal = Json_GMPSmartDLL.FP3_VoidAll(CurrentInterface, GetTransactionHandle(CurrentInterface), ref resp, 10000);

                if (retVal != (uint)EReturnCode.RC_SUCCESS)
                {
                    HandleErrorCode(retVal);
                    return retVal;
                }

                retVal = GMPSmartDLL.FP3_Close(CurrentInterface, GetTransactionHandle(CurrentInterface), 10000);

                if (retVal != (uint)EReturnCode.RC_SUCCESS)
                {
                    HandleErrorCode(retVal);
                    return retVal;
                }

                // After a successful close the handle leaves the tree, which resets
                // ACTIVE_TRX_HANDLE to 0 when it was active.
                DeleteTrxHandles(CurrentInterface, GetTransactionHandle(CurrentInterface));

                // Zeroes the interface's stored unique ID in place so the next FP3_Start gets an
                // all-zero ID.
                ClearTransactionUniqueId(CurrentInterface);

                textBox1.Text = "";
                m_txtInputData.Text = "";

                m_comboBoxCurrency.SelectedIndex = 0;
            }
            // Reached on success in both modes, so the success code also goes through the error
            // display.
            HandleErrorCode(retVal);
            return retVal;
        }

        private void m_pingMenuItem_Click(object sender, EventArgs e)
        {
            this.Text = "Melrator GMP3 Simulator";
            // Toggles the ping that timer1_Tick sends on each tick.
            ACTIVATE_PING = !ACTIVATE_PING;
        }

        private ulong GetTransactionHandle(uint InterfaceHandle)
        {
            // One active handle is shared by all interfaces, so this returns ACTIVE_TRX_HANDLE
            // whichever interface handle is passed.
            return ACTIVE_TRX_HANDLE;
        }

        private byte[] GetUniqueIdByInterface(uint InterfaceHandle)
        {
            // Always returns a fresh 24-byte array, all zero when no ID is stored, so callers
            // never hold the stored array itself.
            byte[] uniqueId = new byte[24];

            if (TransactionUniqueIdList.ContainsKey(InterfaceHandle))
                Array.Copy(TransactionUniqueIdList[InterfaceHandle], uniqueId, 24);

            return uniqueId;
        }

        private void SetUniqueIdByInterface(uint InterfaceHandle, byte[] UniqueId)
        {
            if (TransactionUniqueIdList.ContainsKey(InterfaceHandle))
                TransactionUniqueIdList[InterfaceHandle] = UniqueId;
            else
                TransactionUniqueIdList.Add(InterfaceHandle, UniqueId);
        }

        private void ClearTransactionUniqueId(uint InterfaceHandle)
        {
            if (TransactionUniqueIdList.ContainsKey(InterfaceHandle))
                Array.Clear(TransactionUniqueIdList[InterfaceHandle], 0, 24);
        }

        private void GetInterfaceHandleByIDExample(bool Exec)
        {
            byte[] xClass = { 0x31 };
            // Writes CurrentInterface by reference without the UI refresh that
            // ChangeCurrentInterface does; the Exec argument is not read.
            GMPSmartDLL.FP3_GetInterfaceHandleByID(ref CurrentInterface, xClass);
        }

        public void m_echoTestMenuItem_Click(object sender, EventArgs e)
        {
            uint retVal = (uint)EReturnCode.RC_TRX_IN_PROGRESS;

            // Retries the echo once per second while the device reports a transaction in progress,
            // blocking the UI thread meanwhile.
            while (retVal == (uint)EReturnCode.RC_TRX_IN_PROGRESS)
            {
                ST_ECHO echoResp = new ST_ECHO();
                retVal = Json_GMPSmartDLL.FP3_Echo(CurrentInterface, ref echoResp, 10000);

                if (retVal == (uint)EReturnCode.RC_SUCCESS)
                {
                    // ECR status is shown only for a successful echo, together with the stored
                    // pairing response.
                    ParserClass.DisplayEcrStatus(this.pairingResp, echoResp);
                }
                HandleErrorCode(retVal);

                if (retVal == (uint)EReturnCode.RC_TRX_IN_PROGRESS)
                    Thread.Sleep(1000);
            }
        }

        private int getAmount(string textAmount)
        {
            int amounVal = 0;
            // An empty string gives 0; any other text that is not an integer makes Convert.ToInt32
            // throw.
            if (textAmount != "")
            {
                if (textAmount.Contains('X'))
                {
                    // For "3X250" the part before X is parsed as 3 and the part after it, 250, is
                    // returned; both parts must be numeric.
                    int _value1 = Convert.ToInt32(textAmount.Substring(0, textAmount.IndexOf('X')));
                    int _index = textAmount.IndexOf('X');
                    amounVal = Convert.ToInt32(textAmount.Substring(_index + 1));
                }
                else
                {
                    amounVal = Convert.ToInt32(textAmount);
                }
            }
            return amounVal;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Advances the clock by exactly one second per tick, whatever the timer's real
            // interval.
            ApplicationTime = ApplicationTime.AddSeconds(1);
            m_lblProcTime.Text = ApplicationTime.ToString("HH:mm:ss");
            m_lblProcDate.Text = ApplicationTime.ToString("dd.MM.yy");

            if (ACTIVATE_PING)
            {
                // Pings with a timeout argument of 1100; 0 means connected, and the title shows
                // the state.
                var ret = GMPSmartDLL.FP3_Ping(CurrentInterface, 1100);
                switch (ret)
                {
                    case 0:
                        this.Text = "CONNECTED";
                        break;
                    case (uint)EReturnCode.RC_TRX_IN_PROGRESS:
                        this.Text = "BUSY";
                        break;
                    case (uint)EReturnCode.RC_TIMEOUT:
                        this.Text = "TIMEOUT";
                        break;
                    default:
                        this.Text = "ERROR";
                        HandleErrorCode(ret);
                        // Any other result reports the error and turns pinging off until the menu
                        // item is used again.
                        ACTIVATE_PING = false;
                        break;
                }
            }

            // Only the first tick minimizes the window and clicks the pairing button, so pairing
            // starts after the form is running.
            if (ilkkez)
            {
                ilkkez = false;
                this.WindowState = FormWindowState.Minimized;
                m_btnStartPairing.PerformClick();

            }
        }

        /// <summary>
        /// The parameter shadows the form's CurrentInterface field, so every call here uses the
        /// value passed in.
        /// </summary>
        private uint GetReceiptOptionFlags(uint CurrentInterface)
        {
            uint retVal;
            ulong current = 0;
            ST_TICKET tr = new ST_TICKET();


            retVal = GMPSmartDLL.FP3_OptionFlags(CurrentInterface, GetTransactionHandle(CurrentInterface), ref current, (ulong)EFunctionCodes.FC_FP3_GET_TICKET, 0, 10000);
            if (retVal != (uint)EReturnCode.RC_SUCCESS)
            {
                // The return value mixes meanings: an option-flags error code, the rebate flag bit
                // from the ticket, or 0 when GetTicket fails.
                return retVal;
            }

            retVal = Json_GMPSmartDLL.FP3_GetTicket(CurrentInterface, GetTransactionHandle(CurrentInterface), ref tr, 10000);
            if (retVal == (uint)EReturnCode.RC_SUCCESS)
                return (uint)(tr.TransactionFlags & (uint)ETrxFlags.FLAG_ISSUANCE_OF_REBATE);

            return 0;
        }

        # region RELOAD TRANSACTION - RESUME Same TRANSACTION (DISPLAY)
        private uint ReloadTransaction()
        {
            uint retVal = 0;
            ST_TICKET tr = new ST_TICKET();
            ulong current = 0;

            // The GET_TICKET option flags are set before the ticket is read, the same order used
            // in GetReceiptOptionFlags.
            retVal = GMPSmartDLL.FP3_OptionFlags(CurrentInterface, GetTransactionHandle(CurrentInterface), ref current, (ulong)EFunctionCodes.FC_FP3_GET_TICKET, 0, 10000);
            if (retVal != (uint)EReturnCode.RC_SUCCESS)
            {
                return retVal;
            }

            retVal = Json_GMPSmartDLL.FP3_GetTicket(CurrentInterface, GetTransactionHandle(CurrentInterface), ref tr, 10000);
            if (retVal != (uint)EReturnCode.RC_SUCCESS)
            {
                return retVal;
            }

            m_lstBankErrorMessage.Items.Clear();
            // Lists one bank error message per payment in the ticket, after clearing any earlier
            // ones.
            for (int i = 0; i < tr.numberOfPaymentsInThis; i++)
            {
                m_lstBankErrorMessage.Items.Add(tr.stPayment[i].stBankPayment.stPaymentErrMessage.ErrorMsg);
            }

            // Redraws the whole transaction from the reloaded ticket; the true flag is passed
            // straight to DisplayTransaction.
            DisplayTransaction(tr, true);

            return retVal;
        }
        # endregion

        public string formatAmount(uint amount, ECurrency currency)
        {
            // Amounts are in hundredths with a zero-padded fraction, so 12305 with CURRENCY_TL
            // gives "123.05 TL" and CURRENCY_NONE gives "123.05".
            string amountWithCurrency = string.Format("{0}.{1:00}", amount / 100, amount % 100);

            switch (currency)
            {
                case ECurrency.CURRENCY_DOLAR:
                    amountWithCurrency += " $";
                    break;
                case ECurrency.CURRENCY_EU:
                    amountWithCurrency += " €";
                    break;
                case ECurrency.CURRENCY_TL:
                    amountWithCurrency += " TL";
                    break;
                case ECurrency.CURRENCY_NONE:
                    break;
                default:
                    // Any currency value not listed gets " ?" so the unknown currency still shows
                    // in the text.
                    amountWithCurrency += " ?";
                    break;
            }
            return amountWithCurrency;
        }
    }

}
