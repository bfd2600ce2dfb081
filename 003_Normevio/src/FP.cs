// Normevio.FP: the driver of the fiscal device (ECR), over the Serv.TCP_Serial port the device connects on.
//
// Wire format (shared by FP, BankComm.Bank and its services; the device is stubs/Ecr):
//  Frame     01 | len hi | len lo | text        text: UTF-8, len bytes; byte 3 is the command code.
//            The PC sends one command and reads one reply; "exit" (SendMsg) has no reply.
//  GMP3      Once coupled, and with GMP3 or GMP3_Force set, a command GMP3Library.IsCommandForEncryption selects goes as
//            GMP3Library.Encrypt(frame) = 02 | len hi | len lo | cipher | crc hi | crc lo | 03; the device answers it the same
//            way and GMP3Library.Decrypt gives back the reply frame. Code '0' (open receipt) starts the CBC chain anew.
//  Reply     "0[;field...]" done, or "<error code>;<message>" refused (thrown as FPException "FP <code>: <message>;<command>").
//  Fields    ';' between fields; amounts invariant with '.'; flags 0/1; dates yyyyMMddHHmmss; the last field may hold ';'.
//  Commands  (reply fields after the 0)
//   +                                   serial;model;coupled 0/1
//   GI|GK|GC;<base64 message>           GMP3 coupling Init, Key, Close request -> base64 response
//   ZK                                  (GMP3 only) new bank key: key number;key hex (the older key expires)
//   >                                   new unique receipt number (valid until the next Z report)
//   0;type;vat;postponed;unique;info..  open receipt; type S sale, R storno (return), C car park, A advance, B bill, F food,
//                                       I invoice, N non-fiscal, T ticket sale (as FP.SaleType). A sale in GMP3 needs a unique number.
//   1I;name;group;plu;unit;price;qty;disc;pct      sell item (the product group's last digit is the department)
//   1D;dep;name;depprice;P|D;price;qty;disc;pct    sell department (P: free price prohibited)
//   1S;text;vat group letter;percent   service charge      1H;number;amount   hospital charge
//   1B;amount;date;number;subscriber;institution;commission type;commission;vat group;commission name   bill transaction
//   2 | 2p                              void the last item | the last payment
//   3T;print;display;percent;addition   subtotal -> amount due      3O;operator;level;mode;password;name   operator login
//   4;L|S;text;value;pct;display        discount (value < 0) or addition on the last item or the subtotal -> amount
//   50;type;+;amount;display            payment (amount -1: what is due) -> due;change
//   50;type;-;amount                    void payments of the type (amount 0: all payments)
//   5R;amount;text                      received on account (amount > 0) or paid out
//   6F | 6N | 6C                        close a paid receipt | close a non-fiscal one | cancel -> receipt number
//   7T;L|R|C;text  7F;font;style;text  7B;path  7L  7P  7D  7R;text  7S   print text, font text (a footer while a receipt is
//                                       open), BMP, logo, feed, duplicate, receipt text, bank slips handed over with BL
//   8X | 8Z -> day data (name=value;...)   8G  8O;operators  8M   product group, operator and fiscal memory reports
//   9S -> fiscal receipt open;non-fiscal open   9P;n -> number;name;currency   9L -> last receipt;last Z;EJ   9F -> serial
//   9X -> day data   9D (diagnostic)
//   B?;key number;mac;payload           bank, mac = first 16 hex of HMAC-SHA256(key, code + payload): BP pay, BQ last result,
//                                       BS slips, BH hallo, BM bank menu (end of day), BR print slip, BL slip for later
//   L1 | L0 | LC | LW;text              customer display on, off, clear, write
//   AC | AA;rows | AR;from              article table: clear, add CSV rows (\n between), read rows -> next (-1 at the end);rows
//   exit                                the PC hands the device back to its user
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using Serv;

namespace Normevio
{
	public enum FPTextAlign { LEFT, RIGHT, CENTER }

	public class FPException : Exception
	{
		public int Code;

		public FPException(int code, string message, string command) : base("FP " + code + ": " + message + ";" + command)
		{
			Code = code;
		}
	}

	public class FP : IDisposable
	{
		public enum SaleType { Sale, OpenStorno, CarPark, Advance, Bill, Food, Invoice, NonFiscal, TickSale }
		public enum DiscAddType { Amount, AmountInDeviceCurrency, Percent, TotalSum }
		public enum DepFreePrice { Prohibited, Disabled }
		public enum FPOpNum { Administrators }
		public enum BillCommissionType { Percent, WithoutFiscalValue, Value }
		public enum Font { Small = 1, Normal = 2, Low = 3, Big = 4 }
		public enum FontStyle { Normal, Bold, High }

		public class Article
		{
			public string Name, Group, Unit;
			public long Plu;

			public Article(string name, string group, long plu, string unit)
			{
				Name = name; Group = group; Plu = plu; Unit = unit;
			}
		}

		public class DepInfo
		{
			public int Number;
			public string Name;
			public decimal Price;
			public DepFreePrice FreePrice;

			public DepInfo(int number, string name, decimal price, DepFreePrice freePrice)
			{
				Number = number; Name = name; Price = price; FreePrice = freePrice;
			}
		}

		public class CarparkInfo { public string CarNumber; public DateTime EntranceDate; }
		public class AdvanceInfo { public decimal amount; public string clientID; public char type; public string name, address; }
		public class BillInfo { public bool isFiscal; }
		public class InvInfo { public string clientIdNum; public DateTime inv_date; public string invNum; public char typeClientIdNum, typeFatura, typeInvRec; }
		public class FoodInfo { }
		public class TickInfo { public decimal amount; public string cliendID; public char type; public string name, address; public DateTime? date; public string serialNum; }
		public class TPayType { public int Number; public string Name, CurrencyAbbr; }
		public class Status { public bool OpenFiscalReceipt; }
		public class LastDailyReportInfo { public int NoLastDailyReceipt, NoLastZRep, NoEJ; }

		// The day's totals of the device by name (ZNo, Receipts, Total, Vat, Pay0..Pay14, Cancelled, Returns, ...).
		public class ZRepData
		{
			public Dictionary<string, decimal> Values = new Dictionary<string, decimal>();

			public ZRepData(FP fp) : this(fp.Send("9X")) { }

			internal ZRepData(string data)
			{
				foreach (string f in data.Split(';'))
				{
					int i = f.IndexOf('=');
					if (i > 0) Values[f.Substring(0, i)] = Num(f.Substring(i + 1));
				}
			}

			public int ZNo { get { return (int)Get("ZNo"); } }
			public int Receipts { get { return (int)Get("Receipts"); } }
			public decimal Total { get { return Get("Total"); } }

			public decimal Get(string name)
			{
				decimal v;
				return Values.TryGetValue(name, out v) ? v : 0;
			}

			public override string ToString()
			{
				return string.Join("\n", Values.Select(v => v.Key + ": " + v.Value.ToString(CultureInfo.InvariantCulture)).ToArray());
			}
		}

		internal static readonly Encoding Enc = new UTF8Encoding(false);
		static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

		public TCP_Serial port;
		public bool GMP3, GMP3_Force;

		public void Dispose()
		{
			if (port != null) port.Close();
		}

		#region link
		internal static string Str(object v)
		{
			if (v is decimal) return ((decimal)v).ToString(Inv);
			if (v is bool) return (bool)v ? "1" : "0";
			if (v is DateTime) return ((DateTime)v).ToString("yyyyMMddHHmmss", Inv);
			return v == null ? "" : Convert.ToString(v, Inv);
		}

		internal static decimal Num(string s)
		{
			return decimal.Parse(s, Inv);
		}

		internal static byte[] Frame(string text)
		{
			byte[] t = Enc.GetBytes(text);
			if (t.Length > 0xFFF0) throw new FPException(-1, "Command too long", text.Substring(0, 2));
			return new byte[] { 1, (byte)(t.Length >> 8), (byte)t.Length }.Concat(t).ToArray();
		}

		// One command and its reply on the port; returns the reply after its "0;", or throws the device's refusal.
		internal static string Exchange(TCP_Serial port, string cmd, bool encrypt)
		{
			if (port == null) throw new FPException(-1, "No device connected", cmd);
			byte[] reply;
			lock (port)
			{
				byte[] frame = Frame(cmd);
				if (encrypt) frame = GMP3Library.Encrypt(frame);
				port.Write(frame, 0, frame.Length);
				byte[] head = new byte[3];
				port.Read(head, 0, 3);
				int len = head[1] << 8 | head[2];
				reply = new byte[len + (head[0] == 2 ? 6 : 3)];
				head.CopyTo(reply, 0);
				port.Read(reply, 3, reply.Length - 3);
				if (head[0] == 2) reply = GMP3Library.Decrypt(reply);
			}
			string text = Enc.GetString(reply, 3, reply.Length - 3);
			int i = text.IndexOf(';');
			string code = i < 0 ? text : text.Substring(0, i);
			string rest = i < 0 ? "" : text.Substring(i + 1);
			if (code != "0") throw new FPException(int.Parse(code), rest, cmd.Split(';')[0]);
			return rest;
		}

		private string Send(string cmd)
		{
			bool enc = (GMP3 || GMP3_Force) && GMP3Library.IsCommandForEncryption(Enc.GetBytes(cmd));
			if (enc && GMP3_Force && !GMP3Library.IsGMP3Coupled) DoGMP3Coupling();
			return Exchange(port, cmd, enc && GMP3Library.IsGMP3Coupled);
		}

		private string Send(params object[] fields)
		{
			return Send(string.Join(";", fields.Select(Str).ToArray()));
		}
		#endregion

		#region GMP3 and device
		public bool CheckIfGMP3CouplingIsReqiered()
		{
			return !GMP3Library.IsGMP3Coupled || Send("+").Split(';')[2] != "1";
		}

		public void DoGMP3Coupling()
		{
			string sn = GetFactoryNumber();
			byte[] key = GMP3Library.VerifyInitRespAndCreateKeyReq(sn, Coupling("GI", GMP3Library.GetCouplingInitMessage(sn)));
			byte[] close = GMP3Library.VerifyKeyRespAndCreateCloseMsg(sn, Coupling("GK", key));
			GMP3Library.VerifyCloseResp(Coupling("GC", close));
		}

		private byte[] Coupling(string code, byte[] msg)
		{
			return Convert.FromBase64String(Exchange(port, code + ";" + Convert.ToBase64String(msg), false));
		}

		// The bank's key: [0] the MAC key, [1] its number.
		public byte[][] TGetKeys()
		{
			string[] f = Send("ZK").Split(';');
			byte[] key = Enumerable.Range(0, f[1].Length / 2).Select(i => Convert.ToByte(f[1].Substring(2 * i, 2), 16)).ToArray();
			return new byte[][] { key, BitConverter.GetBytes(int.Parse(f[0])) };
		}

		public string TGetUniqueReceiptNumber()
		{
			return Send(">");
		}

		public string GetFactoryNumber()
		{
			return Send("9F");
		}

		public void TSendServIntervention(int operatorNo, int level, char mode, string password, string name)
		{
			Send("3O", operatorNo, level, mode, password, name);
		}

		public Status GetStatus()
		{
			return new Status { OpenFiscalReceipt = Send("9S").Split(';')[0] == "1" };
		}

		public LastDailyReportInfo GetLastDailyReportInfo()
		{
			string[] f = Send("9L").Split(';');
			return new LastDailyReportInfo { NoLastDailyReceipt = int.Parse(f[0]), NoLastZRep = int.Parse(f[1]), NoEJ = int.Parse(f[2]) };
		}

		public TPayType TGetPayType(int number)
		{
			string[] f = Send("9P", number).Split(';');
			return new TPayType { Number = int.Parse(f[0]), Name = f[1] == "" ? null : f[1], CurrencyAbbr = f[2] == "" ? null : f[2] };
		}

		public string SendCommand(bool throwOnError, string command)
		{
			try { return Send(command); }
			catch (FPException ex)
			{
				if (throwOnError) throw;
				return ex.Message;
			}
		}

		public string SendCommandGetString(string format, params object[] args)
		{
			return Send(string.Format(format, args));
		}

		// A message the device does not answer.
		public void SendMsg(string msg)
		{
			byte[] frame = Frame(msg);
			lock (port) port.Write(frame, 0, frame.Length);
		}
		#endregion

		#region receipts
		public void TOpenReceipt(SaleType type, bool vatBreakdown, bool postponed, object info, string uniqueNo = null)
		{
			List<object> f = new List<object> { "0", "SRCABFINT"[(int)type], vatBreakdown, postponed, GMP3 || GMP3_Force ? uniqueNo : "" };
			CarparkInfo cp = info as CarparkInfo;
			AdvanceInfo ad = info as AdvanceInfo;
			InvInfo inv = info as InvInfo;
			TickInfo tk = info as TickInfo;
			if (cp != null) f.AddRange(new object[] { cp.CarNumber, cp.EntranceDate });
			if (ad != null) f.AddRange(new object[] { ad.amount, ad.clientID, ad.type, ad.name, ad.address });
			if (info is BillInfo) f.Add(((BillInfo)info).isFiscal);
			if (inv != null) f.AddRange(new object[] { inv.clientIdNum, inv.inv_date, inv.invNum, inv.typeClientIdNum, inv.typeFatura, inv.typeInvRec });
			if (tk != null) f.AddRange(new object[] { tk.amount, tk.cliendID, tk.type, tk.name, tk.address, tk.date, tk.serialNum });
			Send(f.ToArray());
		}

		public void CloseFiscalReceipt() { Send("6F"); }
		public void CloseNonFiscalReceipt() { Send("6N"); }
		public void CancelFiscalReceipt() { Send("6C"); }

		// Pays what is due in cash and closes; with no receipt open (one a card payment closed) there is nothing to do.
		public void CloseReceiptInCash()
		{
			if (Send("9S") == "0;0") return;
			Send("50", 0, "+", -1m, false);
			Send("6F");
		}

		public void TVoidLast() { Send("2"); }

		public void TSellItem(Article a, decimal price, decimal qty)
		{
			TSellItemDiscount(a, price, qty, 0, false);
		}

		public void TSellItemDiscount(Article a, decimal price, decimal qty, decimal discount, bool percent)
		{
			Send("1I", a.Name, a.Group, a.Plu, a.Unit, price, qty, discount, percent);
		}

		public void TSellDep(DepInfo d, decimal price, decimal qty)
		{
			TSellDepDiscount(d, price, qty, 0, false);
		}

		public void TSellDepDiscount(DepInfo d, decimal price, decimal qty, decimal discount, bool percent)
		{
			Send("1D", d.Number, d.Name, d.Price, d.FreePrice == DepFreePrice.Prohibited ? "P" : "D", price, qty, discount, percent);
		}

		// value < 0 is a discount, > 0 an addition; Amount applies to the last item, the others to the subtotal. Returns the amount applied.
		public decimal TDiscountAddition(DiscAddType type, string text, decimal value, bool percent = false, bool display = false)
		{
			return Num(Send("4", type == DiscAddType.Amount ? "L" : "S", text, value, percent, display));
		}

		public void TServiceCharge(string text, char vatGroup, decimal percent)
		{
			Send("1S", text, char.ToUpperInvariant(vatGroup), percent);
		}

		public void THospitalCharge(string number, decimal amount)
		{
			Send("1H", number, amount);
		}

		public void TBillTransaction(decimal amount, DateTime date, string number, string subscriber, string institution,
			BillCommissionType commType, decimal commission, int vatGroup, string commName)
		{
			Send("1B", amount, date, number, subscriber, institution, (int)commType, commission, vatGroup, commName);
		}

		public void TRAandPOamounts(decimal amount, string text)
		{
			Send("5R", amount, text);
		}

		// amount -1 pays what is due; returns the change.
		public decimal TPayment(TPayType type, decimal amount, bool display = false)
		{
			return Num(Send("50", type.Number, "+", amount, display).Split(';')[1]);
		}

		// The amount still due on the open receipt.
		public decimal TSubtotal(bool print, int percent)
		{
			return TSubtotal(print, false, percent, false);
		}

		public decimal TSubtotal(bool print, bool display, int percent, bool addition)
		{
			return Num(Send("3T", print, display, percent, addition));
		}
		#endregion

		#region printing
		public void PrintText(string text, FPTextAlign align = FPTextAlign.LEFT)
		{
			Send("7T", align.ToString().Substring(0, 1), text);
		}

		public void TPrintFontText(Font font, FontStyle style, string text)
		{
			Send("7F", (int)font, "nwh"[(int)style], text);
		}

		// Prints text in the device's receipt format (@f lines, @B bitmaps), waiting up to timeout ms.
		public void PrintRcp(string text, int timeout)
		{
			lock (port)
			{
				int t = port.ReadTimeout;
				port.ReadTimeout = Math.Max(t, timeout);
				try { Send("7R", text); }
				finally { port.ReadTimeout = t; }
			}
		}

		public void PrintBMP(string path) { Send("7B", path); }
		public void PrintLogo() { Send("7L"); }
		public void PaperFeed() { Send("7P"); }
		public void PrintDuplicate() { Send("7D"); }
		public void TForcePrintBankSellerRcps() { Send("7S"); }
		public void Diagnostic() { Send("9D"); }
		#endregion

		#region reports
		public void ReportDaily(bool zero) { Send(zero ? "8Z" : "8X"); }
		public ZRepData ReportDaily2() { return new ZRepData(Send("8Z")); }
		public void ReportOperator(FPOpNum operators) { Send("8O", (int)operators); }
		public void TReportProdGroupX() { Send("8G"); }
		public void TDailyReceiptReport() { Send("8M"); }
		#endregion
	}
}
