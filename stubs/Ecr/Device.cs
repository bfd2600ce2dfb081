// Stand-in for the fiscal device (ECR) with its bank POS, customer display and article table, which 005_ParkAppdemo drives
// through Normevio.FP and BankComm.Bank. It connects to the PC at 127.0.0.1:<port> and answers the wire format written at the
// top of 003_Normevio/src/FP.cs: receipts of each type with items, discounts, payments and change, receipt and Z counters,
// X/Z day data, fiscal memory, unique receipt numbers, the GMP3 coupling and encrypted commands (Gmp3Peer), bank card
// payments with their slips, the display text and the article table. What it prints goes to its console (and Paper).
// Its settings: departments 1-8 (VAT 20, 10, 1, 0, 20, 10, 1, 0; a product group's last digit is its department), the 15
// payment types below, operator password "00". The bank approves a card payment the card limit still covers (result 0) and
// declines any other (result 14). State lasts as long as the process; after a lost link or "exit" it connects again.
// Usage: mono Ecr.exe [port (59000)] [certificate folder (its own; make-certs.sh makes ECR.pfx there if missing)] [card limit (1000)]
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using GMP3Coupling;

namespace Ecr
{
	public class EcrException : Exception
	{
		public int Code;
		public EcrException(int code, String message) : base(message) { Code = code; }
	}

	public class Device
	{
		static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
		static readonly Encoding Enc = new UTF8Encoding(false);
		static readonly int[] Vat = { 20, 10, 1, 0, 20, 10, 1, 0 };
		static readonly String[] PayNames = { "NAKİT", "KREDİ KARTI", "YEMEK KARTI", "HEDİYE ÇEKİ", "HAVALE", "ÇEK", "AÇIK HESAP", "PUAN",
			"MOBİL ÖDEME", "KUPON", "SENET", "TAKSİT", "DİĞER", "", "" };
		static readonly String[] Currency = { "", "", "", "", "", "", "", "", "", "", "", "", "", "EUR", "USD" };
		static readonly decimal[] Rate = { 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 48.50m, 41.75m };
		const String Types = "SRCABFINT", Shop = "ECR TEST MAĞAZASI", Header = "ID,NAME,PRICE,UnMs,PrGr,ArGr,Bcd,QTYinSTOCK";
		static readonly String[] Titles = { "", "İADE BELGESİ", "OTOPARK FİŞİ", "AVANS BELGESİ", "FATURA TAHSİLAT", "YEMEK FİŞİ",
			"FATURA BİLGİ FİŞİ", "BİLGİ FİŞİ", "BİLET SATIŞ" };

		public String SerialNumber = "TE00000001", Model = "ECR Model", OperatorPassword = "00";
		public decimal CardLimit = 1000;
		public List<String> Paper = new List<String>();

		class Line { public String Name, Group; public int Dep; public decimal Amount; public bool Fiscal; }

		class Doc
		{
			public char Type;
			public bool Vat, Postponed, BillFiscal;
			public List<Line> Lines = new List<Line>();
			public List<KeyValuePair<int, decimal>> Pays = new List<KeyValuePair<int, decimal>>();
			public List<String> Printed = new List<String>(), Footer = new List<String>();
			public decimal Total { get { return Lines.Sum(l => l.Amount); } }
			public decimal Paid { get { return Pays.Sum(p => p.Value); } }
			public decimal Due { get { return Math.Max(0, Total - Paid); } }
			// closed with a payment (6F); the others (non-fiscal, storno, a car park slip without items) with 6N
			public bool Paying { get { return "SABFIT".IndexOf(Type) >= 0 || Type == 'C' && Lines.Count > 0; } }
		}

		private Gmp3Peer peer;
		private Doc doc;
		private List<String> last, lastSlips = new List<String>(), later = new List<String>(), fm = new List<String>(), articles = new List<String>();
		private Dictionary<String, decimal> day = new Dictionary<String, decimal>(), groups = new Dictionary<String, decimal>(), opers = new Dictionary<String, decimal>();
		private HashSet<String> issued = new HashSet<String>();
		private int zNo, rcpNo, uniqueNo, keyNo, bankNo, lastResult = -1, batchCount, operNo = 1;
		private String operName = "KASİYER", lastAuth = "", lcd = "";
		private decimal batch;
		private byte[] bankKey;
		private DateTime? dayStart;
		private bool lcdOn = true;
		private Random random = new Random();

		public Device(String pfxPath)
		{
			peer = new Gmp3Peer(pfxPath);
			peer.SerialNumber = SerialNumber;
			peer.Model = Model;
		}

		public static void Main(String[] args)
		{
			int port = args.Length > 0 ? int.Parse(args[0]) : 59000;
			String folder = args.Length > 1 ? args[1] : AppDomain.CurrentDomain.BaseDirectory;
			Gmp3Peer.MakeCertificates(folder);
			Device d = new Device(Path.Combine(folder, "ECR.pfx"));
			if (args.Length > 2) d.CardLimit = decimal.Parse(args[2], Inv);
			while (true)
			{
				bool exit = false;
				try { exit = d.Connect(port); }
				catch (Exception ex) { Console.Error.WriteLine("ECR: " + ex.Message); }
				Thread.Sleep(exit ? 10000 : 1000);
			}
		}

		// Serves one connection to the PC; true when the PC sent "exit".
		public bool Connect(int port)
		{
			using (TcpClient c = new TcpClient("127.0.0.1", port))
			{
				Console.Error.WriteLine("ECR: connected to port " + port);
				return Serve(c.GetStream());
			}
		}

		private static bool Fill(Stream s, byte[] buf, int offset, int count)
		{
			while (count > 0)
			{
				int n = s.Read(buf, offset, count);
				if (n <= 0) return false;
				offset += n;
				count -= n;
			}
			return true;
		}

		public bool Serve(Stream s)
		{
			byte[] head = new byte[3];
			while (Fill(s, head, 0, 3))
			{
				byte[] frame = new byte[(head[1] << 8 | head[2]) + (head[0] == 2 ? 6 : 3)];
				head.CopyTo(frame, 0);
				if (!Fill(s, frame, 3, frame.Length - 3)) break;
				bool wrap = false;
				String reply;
				try
				{
					if (head[0] == 2)
					{
						if (!peer.Coupled) throw new EcrException(21, "GMP3 not coupled");
						frame = peer.Unwrap(frame);
						wrap = true;
					}
					String cmd = Enc.GetString(frame, 3, frame.Length - 3);
					if (cmd == "exit") return true;
					lock (this) reply = Handle(cmd, wrap);
				}
				catch (EcrException ex) { reply = ex.Code + ";" + ex.Message; }
				catch (GMP3Exception ex) { reply = "20;GMP3 " + ex.Message; }
				catch (Exception ex) { reply = "1;Syntax error: " + ex.Message; }
				byte[] r = Enc.GetBytes(reply);
				r = new byte[] { 1, (byte)(r.Length >> 8), (byte)r.Length }.Concat(r).ToArray();
				if (wrap) r = peer.Wrap(r);
				s.Write(r, 0, r.Length);
			}
			return false;
		}

		#region helpers
		static EcrException E(int code, String message) { return new EcrException(code, message); }
		static decimal D(String s) { return decimal.Parse(s, Inv); }
		static decimal R(decimal v) { return Math.Round(v, 2, MidpointRounding.AwayFromZero); }
		static String M(decimal v) { return v.ToString("0.00", Inv); }
		static String Two(String left, String right) { left = left ?? ""; int w = Math.Max(1, 31 - right.Length); return (left.Length > w ? left.Substring(0, w) : left).PadRight(w) + " " + right; }
		static String V(String key, decimal v) { return key == "Receipts" || key == "Cancelled" || key == "NonFiscal" ? v.ToString("0", Inv) : M(v); }
		static String Bmp(String path) { return "[BMP " + (path.StartsWith("@B") ? path.Substring(2) : path) + "]"; }
		static String Hex(byte[] b) { return String.Concat(b.Select(x => x.ToString("X2")).ToArray()); }

		static String Ok(params object[] v)
		{
			return String.Join(";", new object[] { 0 }.Concat(v).Select(x => x is decimal ? M((decimal)x) : x is bool ? ((bool)x ? "1" : "0") : Convert.ToString(x, Inv)).ToArray());
		}

		// A date field (yyyyMMddHHmmss) as printed; other fields as they are.
		static String Field(String s)
		{
			DateTime t;
			return DateTime.TryParseExact(s, "yyyyMMddHHmmss", Inv, DateTimeStyles.None, out t) ? t.ToString("dd.MM.yyyy HH:mm", Inv) : s;
		}

		void Add(Dictionary<String, decimal> d, String key, decimal v) { decimal o; d.TryGetValue(key, out o); d[key] = o + v; }
		decimal Get(String key) { decimal o; day.TryGetValue(key, out o); return o; }

		void Out(String s)
		{
			Paper.Add(s);
			Console.WriteLine(s);
		}

		// A line of the open receipt (held back when its printing is postponed), or on its own.
		void Print(String s)
		{
			if (doc != null)
			{
				doc.Printed.Add(s);
				if (doc.Postponed) return;
			}
			Out(s);
		}

		Doc Need()
		{
			if (doc == null) throw E(4, "No open receipt");
			return doc;
		}

		void NoPayment()
		{
			if (Need().Pays.Count > 0) throw E(6, "Payment started");
		}

		static int Dep(String n)
		{
			int d;
			if (!int.TryParse(n, out d) || d < 1 || d > 8) throw E(8, "Not enough VAT departments for " + n);
			return d;
		}

		// VKN (type 1) has 10 digits, TCKN (type 2) 11.
		static void CheckId(String id, String type)
		{
			if (id == null || id.Length != (type == "1" ? 10 : 11) || !id.All(char.IsDigit)) throw E(17, "Wrong VKN/TCKN");
		}
		#endregion

		private String Handle(String cmd, bool enc)
		{
			String[] f = cmd.Split(';');
			Func<int, String> tail = n => cmd.Split(new[] { ';' }, n + 1)[n];
			switch (f[0])
			{
				case "+": return Ok(SerialNumber, Model, peer.Coupled);
				case "GI": return Ok(Convert.ToBase64String(peer.Init(Convert.FromBase64String(f[1]))));
				case "GK": return Ok(Convert.ToBase64String(peer.Key(Convert.FromBase64String(f[1]))));
				case "GC": return Ok(Convert.ToBase64String(peer.Close(Convert.FromBase64String(f[1]))));
				case "ZK":
					if (!enc) throw E(11, "GMP3 required");
					bankKey = GMP3Helper.CreateRandomByteArray(16);
					return Ok(++keyNo, Hex(bankKey));
				case ">":
					String u = SerialNumber + (zNo + 1).ToString("0000") + (++uniqueNo).ToString("000000");
					issued.Add(u);
					return Ok(u);
				case "0": return Open(f, enc);
				case "1I": return Sell(f[1], f[2], Dep(f[2].Length > 0 ? f[2].Substring(f[2].Length - 1) : ""), R(D(f[5]) * D(f[6])), D(f[7]), f[8] == "1");
				case "1D":
					if (f[4] == "P" && D(f[5]) != D(f[3])) throw E(14, "Free price prohibited");
					return Sell(f[2] == "" ? "DEPARTMAN " + f[1] : f[2], "DEP " + f[1], Dep(f[1]), R(D(f[5]) * D(f[6])), D(f[7]), f[8] == "1");
				case "1S": return Sell(f[1], "SERVİS", Dep(((int)f[2][0] - 'A' + 1).ToString()), R(Need().Total * D(f[3]) / 100), 0, false);
				case "1H": return Sell("KATKI PAYI " + f[1], "KATKI PAYI", 4, D(f[2]), 0, false);
				case "1B": return Bill(f);
				case "2":
					NoPayment();
					if (doc.Lines.Count == 0) throw E(16, "Nothing to void");
					Line l = doc.Lines[doc.Lines.Count - 1];
					doc.Lines.Remove(l);
					Print(Two("İPTAL " + l.Name, M(-l.Amount)));
					return Ok();
				case "2p":
					if (Need().Pays.Count == 0) throw E(16, "Nothing to void");
					doc.Pays.RemoveAt(doc.Pays.Count - 1);
					Print("SON ÖDEME İPTAL");
					return Ok();
				case "3T":
					Need();
					if (D(f[3]) != 0) Adjust(false, "ARA TOPLAM %" + f[3], f[4] == "1" ? D(f[3]) : -D(f[3]), true);
					if (f[1] == "1") Print(Two("ARA TOPLAM", M(doc.Total)));
					if (f[2] == "1") Lcd("ARA TOPLAM " + M(doc.Total));
					return Ok(doc.Due);
				case "3O":
					if (doc != null) throw E(3, "Open fiscal receipt");
					if (f[4] != OperatorPassword) throw E(13, "Wrong password");
					operNo = int.Parse(f[1]);
					operName = f[5];
					return Ok();
				case "4":
					decimal v = Adjust(f[1] == "L", f[2], D(f[3]), f[4] == "1");
					if (f[5] == "1") Lcd(f[2] + " " + M(v));
					return Ok(v);
				case "50": return Pay(f);
				case "5R":
					if (doc != null) throw E(3, "Open fiscal receipt");
					decimal a = D(f[1]);
					if (a == 0 || a < 0 && Get("Pay0") + Get("RA") - Get("PO") < -a) throw E(17, "Wrong value");
					Add(day, a > 0 ? "RA" : "PO", Math.Abs(a));
					foreach (String s in new[] { Shop, a > 0 ? "KASAYA GİRİŞ" : "KASADAN ÇIKIŞ", tail(2), Two("TUTAR", M(Math.Abs(a))), "MALİ DEĞERİ YOKTUR" }) Out(s);
					return Ok();
				case "6F":
					if (Need().Paying && doc.Lines.Count == 0) throw E(5, "No sale");
					if (doc.Paying && doc.Paid < doc.Total) throw E(7, "Not paid");
					return Finish(false);
				case "6N":
					if (Need().Paying) throw E(3, "Open fiscal receipt");
					return Finish(false);
				case "6C":
					Need();
					return Finish(true);
				case "7T":
					String t = tail(2);
					Print(f[1] == "R" ? t.PadLeft(32) : f[1] == "C" ? t.PadLeft((32 + t.Length) / 2) : t);
					return Ok();
				case "7F":
					String ft = "@f" + (f[2] == "n" ? "" : f[2]) + f[1] + tail(3);
					if (doc != null) doc.Footer.Add(ft);
					else Out(ft);
					return Ok();
				case "7B": Print(Bmp(tail(1))); return Ok();
				case "7L": Print("[LOGO] " + Shop); return Ok();
				case "7P": Print(""); Print(""); Print(""); return Ok();
				case "7D":
					if (last == null) throw E(16, "Nothing to print");
					Out("*** KOPYA ***");
					last.ForEach(Out);
					return Ok();
				case "7R":
					foreach (String s in tail(1).Split('\n').Select(x => x.TrimEnd('\r'))) Print(s.StartsWith("@B") ? Bmp(s) : s);
					return Ok();
				case "7S":
					later.ForEach(s => s.Split('\n').ToList().ForEach(x => Out(x.TrimEnd('\r'))));
					later.Clear();
					return Ok();
				case "8X":
					Report("X RAPORU", day);
					return Ok(DayData(zNo + 1));
				case "8Z":
					if (doc != null) throw E(3, "Open fiscal receipt");
					zNo++;
					Report("Z RAPORU", day);
					String data = DayData(zNo);
					fm.Add(Two(DateTime.Now.ToString("dd.MM.yyyy", Inv) + " Z " + zNo.ToString("0000"), M(Get("Total"))));
					day.Clear(); groups.Clear(); opers.Clear(); issued.Clear();
					rcpNo = 0;
					dayStart = null;
					return Ok(data);
				case "8G": Report("ÜRÜN GRUBU RAPORU", groups); return Ok();
				case "8O": Report("KASİYER RAPORU", opers); return Ok();
				case "8M":
					Out("MALİ HAFIZA RAPORU");
					fm.ForEach(Out);
					return Ok();
				case "9S": return Ok(doc != null && doc.Paying, doc != null && !doc.Paying);
				case "9P":
					int n = int.Parse(f[1]);
					return Ok(n, PayNames[n], Currency[n]);
				case "9L": return Ok(doc != null ? rcpNo - 1 : rcpNo, zNo, 1);
				case "9F": return Ok(SerialNumber);
				case "9X": return Ok(DayData(zNo + 1));
				case "9D":
					foreach (String s in new[] { "DİAGNOSTİK", Model + " " + SerialNumber, "GMP3: " + (peer.Coupled ? "EŞLEŞMİŞ" : "EŞLEŞMEMİŞ"),
						"Z NO: " + zNo, "FİŞ NO: " + rcpNo, "EKRAN: " + (lcdOn ? "AÇIK " : "KAPALI ") + lcd, "ÜRÜN: " + articles.Count }) Out(s);
					return Ok();
				case "L1": lcdOn = true; Lcd(lcd); return Ok();
				case "L0": lcdOn = false; return Ok();
				case "LC": Lcd(""); return Ok();
				case "LW": Lcd(tail(1)); return Ok();
				case "AC": articles.Clear(); return Ok();
				case "AA":
					foreach (String row in tail(1).Split('\n'))
					{
						String[] c = row.Split(',');
						int id;
						if (c.Length != 8 || !int.TryParse(c[0], out id)) throw E(1, "Wrong article row: " + row);
						D(c[2]); D(c[7]);
						int i = articles.FindIndex(x => x.Split(',')[0] == c[0]);
						if (i >= 0) articles[i] = row;
						else articles.Add(row);
					}
					return Ok();
				case "AR":
					List<String> all = new[] { Header }.Concat(articles).ToList();
					int from = int.Parse(f[1]), to = from, size = 0;
					while (to < all.Count && (to == from || size + all[to].Length < 16000)) size += all[to++].Length + 1;
					return Ok(to == all.Count ? -1 : to, String.Join("\n", all.GetRange(from, to - from).ToArray()));
			}
			if (f[0].StartsWith("B")) return Bank(cmd);
			throw E(2, "Unknown command");
		}

		void Lcd(String s)
		{
			lcd = s;
			if (lcdOn) Console.Error.WriteLine("[LCD] " + s);
		}

		#region receipts
		private String Open(String[] f, bool enc)
		{
			if (doc != null) throw E(3, "Open fiscal receipt");
			if (dayStart != null && DateTime.Now - dayStart > TimeSpan.FromHours(24)) throw E(9, "Daily register full, Z report needed");
			char t = f[1][0];
			int k = Types.IndexOf(t);
			if (k < 0) throw E(1, "Syntax error");
			if (f[4] != "" ? !issued.Contains(f[4]) : enc && t == 'S') throw E(10, "Wrong unique receipt number");
			if (t == 'A' || t == 'T') CheckId(f[6], f[7]);
			if (t == 'I') CheckId(f[5], f[8]);
			if ((t == 'A' || t == 'T') && D(f[5]) <= 0) throw E(17, "Wrong value");
			issued.Remove(f[4]);
			dayStart = dayStart ?? DateTime.Now;
			doc = new Doc { Type = t, Vat = f[2] == "1", Postponed = f[3] == "1", BillFiscal = t == 'B' && f[5] == "1" };
			rcpNo++;
			Print(Shop);
			Print(Two(DateTime.Now.ToString("dd.MM.yyyy HH:mm", Inv), "FİŞ NO:" + rcpNo.ToString("0000")));
			Print("KASİYER: " + operNo + " " + operName);
			if (Titles[k] != "") Print(Titles[k]);
			if (f[4] != "") Print("NO: " + f[4]);
			foreach (String x in f.Skip("ABT".IndexOf(t) >= 0 ? 6 : 5)) if (x != "") Print(Field(x));
			if (t == 'A') doc.Lines.Add(new Line { Name = "AVANS", Group = "AVANS", Dep = 4, Amount = D(f[5]) });
			if (t == 'T') doc.Lines.Add(new Line { Name = "BİLET", Group = "BİLET", Dep = 1, Amount = D(f[5]), Fiscal = true });
			foreach (Line l in doc.Lines) Print(Two(l.Name, M(l.Amount)));
			return Ok();
		}

		private String Sell(String name, String group, int dep, decimal amount, decimal disc, bool pct)
		{
			NoPayment();
			if ("NAB".IndexOf(doc.Type) >= 0) throw E(18, "Not allowed in this receipt");
			decimal d = pct ? R(amount * disc / 100) : disc;
			if (amount <= 0 || amount + d < 0) throw E(17, "Wrong value");
			doc.Lines.Add(new Line { Name = name, Group = group, Dep = dep, Amount = amount + d, Fiscal = doc.Type != 'R' });
			Print(Two(name, "%" + Vat[dep - 1] + " " + M(amount)));
			if (d != 0) Print(Two(d < 0 ? "İNDİRİM" : "ARTIRIM", M(d)));
			return Ok();
		}

		private String Bill(String[] f)
		{
			NoPayment();
			if (doc.Type != 'B') throw E(18, "Not allowed in this receipt");
			decimal a = D(f[1]), c = f[6] == "0" ? R(a * D(f[7]) / 100) : f[6] == "2" ? D(f[7]) : 0;
			if (a <= 0 || c < 0) throw E(17, "Wrong value");
			int dep = c > 0 ? Dep(f[8]) : 4;
			doc.Lines.Add(new Line { Name = f[5] + " " + f[3], Group = "FATURA", Dep = 4, Amount = a });
			Print(Two(f[5] + " " + f[3] + " " + f[4], M(a)));
			Print(Field(f[2]));
			if (c > 0)
			{
				String name = f[9] == "" ? "KOMİSYON" : f[9];
				doc.Lines.Add(new Line { Name = name, Group = "KOMİSYON", Dep = dep, Amount = c, Fiscal = doc.BillFiscal });
				Print(Two(name, "%" + Vat[dep - 1] + " " + M(c)));
			}
			return Ok();
		}

		// A discount (value < 0) or addition on the last item or on the subtotal; returns its amount.
		private decimal Adjust(bool lastItem, String text, decimal value, bool pct)
		{
			NoPayment();
			if (doc.Lines.Count == 0) throw E(5, "No sale");
			Line l = doc.Lines[doc.Lines.Count - 1];
			decimal b = lastItem ? l.Amount : doc.Total, v = pct ? R(b * value / 100) : value;
			if (v == 0 || b + v < 0) throw E(17, "Wrong value");
			if (lastItem) l.Amount += v;
			else doc.Lines.Add(new Line { Name = text, Group = "İND/ART", Dep = 0, Amount = v, Fiscal = doc.Type != 'R' });
			Print(Two(text, M(v)));
			return v;
		}

		private String Pay(String[] f)
		{
			Need();
			int t = int.Parse(f[1]);
			decimal a = D(f[3]);
			if (t < 0 || t >= PayNames.Length) throw E(1, "Syntax error");
			if (f[2] == "-")
			{
				if (a == 0) doc.Pays.Clear();
				else if (doc.Pays.Where(p => p.Key == t).Sum(p => p.Value) < a) throw E(17, "Wrong value");
				else doc.Pays.Add(new KeyValuePair<int, decimal>(t, -a));
				Print("ÖDEME İPTAL");
				return Ok(doc.Due, 0m);
			}
			if (!doc.Paying) throw E(18, "Not allowed in this receipt");
			if (doc.Lines.Count == 0 || doc.Total <= 0) throw E(5, "No sale");
			decimal tl = a == -1 ? doc.Due : R(a * Rate[t]);
			if (tl < 0 || t != 0 && Rate[t] == 1 && tl > doc.Due) throw E(17, "Wrong value");
			if (tl > 0)
			{
				doc.Pays.Add(new KeyValuePair<int, decimal>(t, tl));
				Print(Two(PayNames[t] + Currency[t] + (Rate[t] != 1 ? " " + M(a) : ""), M(tl)));
			}
			decimal change = Math.Max(0, doc.Paid - doc.Total);
			if (f.Length > 4 && f[4] == "1") Lcd(change > 0 ? "PARA ÜSTÜ " + M(change) : "KALAN " + M(doc.Due));
			return Ok(doc.Due, change);
		}

		private Dictionary<int, decimal> VatOf(Doc d)
		{
			IEnumerable<Line> items = d.Lines.Where(l => l.Fiscal && l.Dep > 0);
			decimal sum = items.Sum(l => l.Amount), all = d.Lines.Where(l => l.Fiscal).Sum(l => l.Amount);
			return items.GroupBy(l => Vat[l.Dep - 1]).ToDictionary(g => g.Key, g => sum == 0 ? 0 : R(g.Sum(l => l.Amount) * all / sum * g.Key / (100 + g.Key)));
		}

		private String Finish(bool cancel)
		{
			Doc d = doc;
			if (cancel)
			{
				Print("*** BELGE İPTAL ***");
				Add(day, "Cancelled", 1);
			}
			else
			{
				Dictionary<int, decimal> vat = VatOf(d);
				decimal change = Math.Max(0, d.Paid - d.Total), fiscal = d.Lines.Where(l => l.Fiscal).Sum(l => l.Amount);
				if (d.Lines.Count > 0) Print(Two("TOPLAM", M(d.Total)));
				if (d.Vat) foreach (KeyValuePair<int, decimal> v in vat) Print(Two("KDV %" + v.Key, M(v.Value)));
				if (vat.Count > 0) Print(Two("TOPKDV", M(vat.Values.Sum())));
				if (change > 0) Print(Two("PARA ÜSTÜ", M(change)));
				d.Footer.ForEach(Print);
				if (!d.Lines.Any(l => l.Fiscal)) Print("MALİ DEĞERİ YOKTUR");
				Add(day, d.Paying ? "Receipts" : "NonFiscal", 1);
				foreach (Line l in d.Lines)
				{
					if (d.Type == 'R') Add(day, "Returns", l.Amount);
					else if (l.Fiscal) Add(groups, l.Group, l.Amount);
					else Add(day, d.Type == 'A' ? "Advance" : "Bills", l.Amount);
				}
				if (fiscal != 0) { Add(day, "Total", fiscal); Add(day, "Vat", vat.Values.Sum()); Add(opers, operNo + " " + operName, fiscal); }
				foreach (KeyValuePair<int, decimal> p in d.Pays) Add(day, "Pay" + p.Key, p.Value);
				if (change > 0) Add(day, "Pay0", -change);
			}
			Print(Two("MF " + SerialNumber, "Z NO:" + (zNo + 1).ToString("0000")));
			if (d.Postponed && !cancel) d.Printed.ForEach(Out);
			last = d.Printed;
			doc = null;
			return Ok(rcpNo);
		}
		#endregion

		#region reports
		private String DayData(int z)
		{
			return String.Join(";", new[] { "ZNo=" + z, "Drawer=" + M(Get("Pay0") + Get("RA") - Get("PO")) }
				.Concat(day.Select(v => v.Key + "=" + V(v.Key, v.Value))).ToArray());
		}

		private void Report(String title, Dictionary<String, decimal> values)
		{
			Out(Shop);
			Out(title);
			Out(Two(DateTime.Now.ToString("dd.MM.yyyy HH:mm", Inv), "Z NO:" + (title[0] == 'Z' ? zNo : zNo + 1).ToString("0000")));
			foreach (KeyValuePair<String, decimal> v in values) Out(Two(v.Key, V(v.Key, v.Value)));
			Out("MF " + SerialNumber);
		}
		#endregion

		#region bank
		// The bank POS: a command is taken under the current key only (a new key from ZK expires the older one).
		private String Bank(String cmd)
		{
			String[] b = cmd.Split(new[] { ';' }, 4);
			if (bankKey == null || b.Length < 4 || b[1] != keyNo.ToString(Inv)) throw E(12, "Key expired");
			using (HMACSHA256 h = new HMACSHA256(bankKey))
				if (b[2] != Hex(h.ComputeHash(Enc.GetBytes(b[0] + b[3]))).Substring(0, 16)) throw E(19, "Wrong MAC");
			String[] p = b[3].Split(';');
			switch (b[0])
			{
				case "BP":
					decimal a = D(p[0]);
					bankNo++;
					lastResult = a > 0 && a <= CardLimit ? 0 : 14;
					lastAuth = lastResult == 0 ? random.Next(1000000).ToString("000000") : "";
					if (lastResult == 0) { CardLimit -= a; batch += a; batchCount++; }
					lastSlips = (lastResult == 0 ? new[] { "MÜŞTERİ NÜSHASI", "İŞYERİ NÜSHASI" } : new[] { "MÜŞTERİ NÜSHASI" })
						.Select(c => Slip(a, c, p[2], p[1])).ToList();
					return Ok(lastResult, lastAuth);
				case "BQ": return Ok(lastResult, lastAuth);
				case "BS": return Ok(String.Join(";", lastSlips.Select(s => Convert.ToBase64String(Enc.GetBytes(s))).ToArray()));
				case "BH": return Ok();
				case "BM":
					String end = String.Join("\n", new[] { "@f2      ECR BANKASI", "@fw1    GÜN SONU", "@f2İŞLEM SAYISI: " + batchCount, "@f2TOPLAM: " + M(batch) + " TL", "@fw1** MALİ DEĞERİ YOKTUR **" });
					batch = 0;
					batchCount = 0;
					return Ok(Convert.ToBase64String(Enc.GetBytes(end)));
				case "BR":
					foreach (String s in b[3].Split('\n')) Out(s.TrimEnd('\r'));
					return Ok();
				case "BL":
					later.Add(b[3]);
					return Ok();
			}
			throw E(2, "Unknown command");
		}

		private String Slip(decimal amount, String copy, String rcp, String z)
		{
			return String.Join("\n", new[] { "@f2      ECR BANKASI", "@f2TARİH:" + DateTime.Now.ToString("dd/MM/yyyy      'SAAT:'HH:mm", Inv),
				"@f2İŞLEM NO:" + bankNo.ToString("000000"), "@fw1          SATIŞ", "@fw1      İŞLEM TUTARI:", "@fh4        " + M(amount) + " TL",
				lastResult == 0 ? "@f2ONAY NO:" + lastAuth : "@fw1   İŞLEM REDDEDİLDİ (14)", "@fw1     " + copy, "@fw1** MALİ DEĞERİ YOKTUR **",
				"@fw1FİŞ NO: " + rcp.PadLeft(4, '0') + "  Z NO: " + z.PadLeft(4, '0'), "@fw1      " + SerialNumber });
		}
		#endregion
	}
}
