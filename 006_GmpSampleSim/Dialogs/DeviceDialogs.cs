// The simulator's dialogs that work on the ECR or the simulator's own data by themselves. DBForm
// lists the stored unique IDs (RecordTime is read as the text DateTime.ToString gave it); the
// others are, for now, only the members their callers use (their device work is still to come).
using System;
using System.Data;
using System.Data.SQLite;
using System.Windows.Forms;

namespace GmpSampleSim
{
    /// <summary>Lists the unique IDs the simulator stored in its database.</summary>
    public class DBForm : Form
    {
        public DBForm()
        {
            Text = "UniqueIdData";
            ClientSize = new System.Drawing.Size(560, 360);
            DataTable table = new DataTable();
            using (SQLiteConnection connection = new SQLiteConnection("Data Source=GMPSimulatorDb_" + GMPForm.GMP_SIM_VERSION + ".sqlite;Version=3;"))
                new SQLiteDataAdapter("select Id, UniqueId, cast(RecordTime as text) as RecordTime from [UniqueIdData]", connection).Fill(table);
            Controls.Add(new DataGridView { Dock = DockStyle.Fill, DataSource = table, ReadOnly = true });
        }
    }

    public class CurrencyProfileForm : Form { public uint retcode; }
    public class CashierForm : Form { }
    public class PLUDialog : Form { }
    public class PCI24HReset : Form { public uint hInt; }
    public class TransactionRestrictionForm : Form { }

    public class SlipForm : Form
    {
        GMPForm owner;
        uint retcode;
        public SlipForm(GMPForm owner) { this.owner = owner; }
        public uint GetRetcode() => retcode;
    }

    public class SlipYazmaAyariForm : Form { GMPForm owner; public SlipYazmaAyariForm(GMPForm owner) { this.owner = owner; } }
    public class UserDataForm : Form { GMPForm owner; public UserDataForm(GMPForm owner) { this.owner = owner; } }
    public class DrawerStateForm : Form { GMPForm owner; public DrawerStateForm(GMPForm owner) { this.owner = owner; } }

    /// <summary>The test suite's form; it drives GMPForm's test hooks through TestForm.</summary>
    public class Test : Form { public static GMPForm TestForm; }

    // Forms of the DLL callbacks (GMPForm.cs), which nothing registers.
    public class frmCardRead : Form { public frmCardRead(string message, byte insertType, uint timeout) { } }
    public class frmKampanyaKodu : Form { public frmKampanyaKodu(uint timeout, uint kind) { } }
    public class frmFinish : Form
    {
        public uint result;
        public frmFinish(int totalPayment, uint decimalPointLocation, uint currencyCode, ulong paymentType) { }
    }
}
