// The simulator's helper classes that GMPForm uses and the first commit does not hold: error display,
// ECR status display, customer display, byte/string tools, the currency list, the control texts of
// the chosen language, and the window-message sender of the TeldeBex channel.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace GmpSampleSim
{
    /// <summary>Shows a device result code and its text on the main form.</summary>
    public class ErrorClass
    {
        public static GMPForm errCls;

        public static void DisplayErrorMessage(uint errorCode)
        {
            byte[] buffer = new byte[256];
            GMPSmartDLL.GetErrorMessage(errorCode, buffer);
            string text = errorCode + " : " + GMP_Tools.SetEncoding(buffer);
            if (errCls != null)
                errCls.m_lblErrorCode.Text = text;
        }
    }

    /// <summary>Lists the ECR's pairing answer and echo in the transaction list.</summary>
    public class ParserClass
    {
        public static GMPForm MainControls;

        public bool m_isBatchMode;
        public int sum;
        public int totalSum;

        public static void DisplayEcrStatus(ST_GMP_PAIR_RESP pairResp, ST_ECHO echo)
        {
            ListBox lst = MainControls.m_listTransaction;
            lst.Items.Clear();
            lst.Items.Add("ECR MODEL        : " + pairResp.szEcrBrand + " " + pairResp.szEcrModel);
            lst.Items.Add("ECR SERIAL NO    : " + pairResp.szEcrSerialNumber);
            lst.Items.Add("ECR VERSION      : " + pairResp.szVersionNumber + (pairResp.szNewVersionNumber != "" && pairResp.szNewVersionNumber != pairResp.szVersionNumber ? " (NEW: " + pairResp.szNewVersionNumber + ")" : ""));
            lst.Items.Add("ECR STATUS       : " + echo.ecrStatus.ToString("X8") + "  MODE : " + echo.ecrMode);
            lst.Items.Add("Z NO             : " + echo.ZNo);
            lst.Items.Add("F NO             : " + echo.FNo);
            lst.Items.Add("EJNO             : " + echo.EJNo);
            lst.Items.Add("CASHIER          : " + echo.activeCashierIndex + " " + echo.activeCashier);
            lst.Items.Add("ECR DATE/TIME    : " + echo.szDate + " " + echo.szTime);
        }
    }

    /// <summary>Shows the ECR's customer display lines in the main form's display box.</summary>
    public class DisplayClass
    {
        public static GMPForm dispCls;

        public void DisplayMethod(ref ST_DSP_CTRL stDspCtrl)
        {
            dispCls.textBox1.Text = stDspCtrl.line1 + Environment.NewLine + stDspCtrl.line2 + Environment.NewLine + dispCls.formatAmount(stDspCtrl.amount, ECurrency.CURRENCY_TL);
        }

        public void RefundDisplayMethod(ref ST_DSP_CTRL stDspCtrl)
        {
            dispCls.textBox1.Text = "İADE" + Environment.NewLine + stDspCtrl.line1 + Environment.NewLine + stDspCtrl.line2 + Environment.NewLine + "-" + dispCls.formatAmount(stDspCtrl.amount, ECurrency.CURRENCY_TL);
        }
    }

    /// <summary>Text in the device's buffers is UTF-8 ending at the first zero byte.</summary>
    public static class GMP_Tools
    {
        public static string SetEncoding(byte[] data)
        {
            return data == null ? "" : SetEncoding(data, 0, data.Length);
        }

        public static string SetEncoding(byte[] data, int index, int count)
        {
            int end = Array.IndexOf(data, (byte)0, index, count);
            return Encoding.UTF8.GetString(data, index, (end < 0 ? index + count : end) - index);
        }

        public static string GetStringFromBytes(byte[] data)
        {
            return SetEncoding(data);
        }

        public static byte[] GetBytesFromString(string text)
        {
            return Encoding.UTF8.GetBytes(text ?? "");
        }
    }

    /// <summary>The currency list offered before pairing: Turkish lira, named in the given language.</summary>
    public class ComboCurrencyCode
    {
        public List<string> GetData(string language)
        {
            return new List<string> { "949 > TL " + (language == "en-GB" ? "Turkish Lira" : "Türk Lirası") };
        }
    }

    /// <summary>
    /// Sets the texts of the main form's controls that the code writes from the chosen language
    /// later on: the total and subtotal keys and the flight mode menu item.
    /// </summary>
    public class LocalizationClass
    {
        public static GMPForm gmpUI;

        public void SetDefault()
        {
            gmpUI.m_btn_031.Text = Localization.Total;
            gmpUI.m_btn_032.Text = Localization.SubTotal;
            gmpUI.flightModeToolStripMenuItem.Text = Localization.FlightMode;
        }
    }

    /// <summary>WM_COPYDATA messages between GmpSampleSim and TeldeBex (user32 exists on Windows only).</summary>
    public class MessageHelper
    {
        public const int WM_COPYDATA = 0x4A;

        [StructLayout(LayoutKind.Sequential)]
        public struct COPYDATASTRUCT
        {
            public IntPtr dwData;
            public int cbData;
            [MarshalAs(UnmanagedType.LPStr)]
            public string lpData;
        }

        [DllImport("user32", EntryPoint = "SendMessage")]
        static extern int SendMessage(IntPtr hWnd, int msg, int wParam, ref COPYDATASTRUCT lParam);

        public int sendWindowsStringMessage(int hWnd, int wParam, string msg)
        {
            COPYDATASTRUCT cds = new COPYDATASTRUCT { dwData = (IntPtr)100, lpData = msg, cbData = Encoding.Default.GetByteCount(msg) + 1 };
            return SendMessage((IntPtr)hWnd, WM_COPYDATA, wParam, ref cds);
        }
    }
}
