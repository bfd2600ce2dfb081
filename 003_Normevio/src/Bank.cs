// BankComm: the bank POS inside the fiscal device, its customer display and its article table, reached over the same
// Serv.TCP_Serial port as Normevio.FP (wire format in FP.cs). Bank commands carry a MAC under the key the device gives
// through FP.TGetKeys; when the device says the key expired, KeyExpired asks the program for a new one and the command is sent again.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Security.Cryptography;
using System.Threading;
using Normevio;
using Serv;

namespace BankComm
{
	// Settings of the program (appSettings of its .config).
	public static class Param
	{
		public static bool UseBank = "true".Equals(ConfigurationManager.AppSettings["UseBank"], StringComparison.OrdinalIgnoreCase);
	}

	public class Bank
	{
		public delegate void KeyExpiredDlgt();
		public delegate void RemoveDockingAllowedDlgt(bool allowed);
		public event KeyExpiredDlgt KeyExpired;
		public event RemoveDockingAllowedDlgt RemoveDockingAllowed;

		public bool TimerBankEnabled = true;
		// While a card operation runs the device may leave its dock and connect again; the operation then goes on over the new port.
		public bool ReconnectExpected, Reconnecting;

		internal TCP_Serial port;
		private byte[] key;
		private int keyNo;
		private List<string> rcps = new List<string>();
		private ManualResetEvent reconnected = new ManualResetEvent(false);

		public void Init()
		{
			rcps = new List<string>();
			TimerBankEnabled = true;
			ReconnectExpected = Reconnecting = false;
		}

		public void SetPort(TCP_Serial p) { port = p; }

		public void SetKeys(byte[][] keys)
		{
			key = keys[0];
			keyNo = BitConverter.ToInt32(keys[1], 0);
		}

		public void ReconnectStart()
		{
			Reconnecting = true;
			reconnected.Reset();
		}

		public void ReconnectEnd()
		{
			Reconnecting = ReconnectExpected = false;
			reconnected.Set();
		}

		private string Send(string code, string payload = "", bool retry = true)
		{
			if (key == null && KeyExpired != null) KeyExpired();
			if (key == null) throw new FPException(-1, "No bank key", code);
			string mac;
			using (HMACSHA256 h = new HMACSHA256(key))
				mac = string.Concat(h.ComputeHash(FP.Enc.GetBytes(code + payload)).Take(8).Select(b => b.ToString("X2")).ToArray());
			try
			{
				return FP.Exchange(port, code + ";" + keyNo + ";" + mac + ";" + payload, false);
			}
			catch (FPException ex)
			{
				if (ex.Code != 12 || !retry || KeyExpired == null) throw;
				KeyExpired();
				return Send(code, payload, false);
			}
		}

		private string Fields(params object[] f)
		{
			return string.Join(";", f.Select(FP.Str).ToArray());
		}

		// 0 approved, 14 declined. If the link drops while the device may be off its dock, the result is asked again on the new link.
		public int Pay(decimal amount, uint zNo, uint rcpNo, uint ejNo, string tl, DateTime date)
		{
			ReconnectExpected = true;
			reconnected.Reset();
			if (RemoveDockingAllowed != null) RemoveDockingAllowed(true);
			try
			{
				string r;
				try { r = Send("BP", Fields(amount, zNo, rcpNo, ejNo, tl, date)); }
				catch (Exception ex) when (!(ex is FPException))
				{
					if (!reconnected.WaitOne(port.ReadTimeout)) throw;
					r = Send("BQ");
				}
				return int.Parse(r.Split(';')[0]);
			}
			finally
			{
				ReconnectExpected = false;
				if (RemoveDockingAllowed != null) RemoveDockingAllowed(false);
			}
		}

		public void Hallo() { Send("BH"); }

		// The slips of the last card operation into the buffer.
		public void SaleRcpReq()
		{
			rcps.AddRange(Slips(Send("BS")));
		}

		private static IEnumerable<string> Slips(string reply)
		{
			return reply.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries).Select(s => FP.Enc.GetString(Convert.FromBase64String(s)));
		}

		public int RcpsBufCount { get { return rcps.Count; } }
		public void RcpsClearBuf() { rcps.Clear(); }
		public void set_buf(List<string> buf) { rcps = buf; }

		public void RcpsPrint() { RcpsPrintTest(rcps.ToArray()); }

		public void RcpsPrintTest(string[] slips)
		{
			foreach (string s in slips) Send("BR", s);
		}

		// The device prints these after the receipt closes (FP.TForcePrintBankSellerRcps).
		public void RcpsSendForLaterPrinting()
		{
			foreach (string s in rcps) Send("BL", s);
		}

		// The bank menu of the device (end of day); its slips are printed.
		public void ShowAndWaitRcpsAndPrint()
		{
			rcps.AddRange(Slips(Send("BM")));
			try { RcpsPrint(); }
			finally { RcpsClearBuf(); }
		}

		public LCD_Service GetLCD_Service() { return new LCD_Service(this); }
		public Article_Service GetArticle_Service() { return new Article_Service(this); }
	}

	// The device's customer display.
	public class LCD_Service
	{
		private Bank bank;

		internal LCD_Service(Bank b) { bank = b; }

		public void LCD_ON() { FP.Exchange(bank.port, "L1", false); }
		public void LCD_OFF() { FP.Exchange(bank.port, "L0", false); }
		public void LCD_CLEAR() { FP.Exchange(bank.port, "LC", false); }
		public void LCD_WRITE(string text) { FP.Exchange(bank.port, "LW;" + text, false); }
	}

	// The device's article table as CSV text (UTF-8); its first line holds the column names.
	public class Article_Service
	{
		private Bank bank;

		internal Article_Service(Bank b) { bank = b; }

		public byte[] ArticleRead()
		{
			List<string> rows = new List<string>();
			for (string from = "0"; from != "-1";)
			{
				string[] r = FP.Exchange(bank.port, "AR;" + from, false).Split(new[] { ';' }, 2);
				from = r[0];
				if (r[1] != "") rows.AddRange(r[1].Split('\n'));
			}
			return FP.Enc.GetBytes(string.Join("\r\n", rows.ToArray()));
		}

		// The first line (column names) is skipped.
		public void ArticleProgram(byte[] csv)
		{
			string[] rows = FP.Enc.GetString(csv).TrimStart('\uFEFF').Split('\n').Skip(1).Select(r => r.TrimEnd('\r')).Where(r => r != "").ToArray();
			FP.Exchange(bank.port, "AC", false);
			// in parts that fit a frame
			for (int i = 0, n = 0, size = 0; i < rows.Length; n++)
			{
				size += rows[i + n].Length + 1;
				if (i + n + 1 == rows.Length || size + rows[i + n + 1].Length > 16000)
				{
					FP.Exchange(bank.port, "AA;" + string.Join("\n", rows, i, n + 1), false);
					i += n + 1;
					n = -1;
					size = 0;
				}
			}
		}
	}
}
