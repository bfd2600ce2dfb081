// Stand-in for the fiscal device (ÖKC) behind the native GMP DLL: a simulated ECR kept in this
// process. It holds the interfaces and their pairing, the tax/department/currency/PLU tables, the
// ticket header, transactions with their items, payments and printed lines, the fiscal counters
// (Z, receipt and EKU numbers), the Z reports, the electronic journal (EKU), a bank terminal log,
// files, the cashiers, the cash drawer and TLV settings. GMPSmartDLL.cs calls into it.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using TeldeBex.GmpSampleSim;

namespace GmpSampleSim
{
    /// <summary>Result codes the simulated device answers with, and their texts (success is TRAN_RESULT_OK, the text the batch runner looks for).</summary>
    internal static class Err
    {
        public const uint OK = 0, GMP3 = 2050, HANDLE = 2051, PARAM = 2052, DEPT = 2053, PAYMENT_STARTED = 2054, CAN_NOT_TOTAL = 2055,
            NOT_PAID = 2056, OVERPAY = 2057, AMOUNT = 2058, ITEM_INDEX = 2059, NOT_ALLOWED = 2060, PAYMENT_INDEX = 2062,
            PAYMENT_NOT_PERFORMED = 2063, PASSWORD = 2065, Z_REQUIRED = 2066, RECEIPT_LIMIT = 2067, PLU = 2068, CURRENCY = 2069,
            NO_RECORD = 2070, BUSY = 2072, TICKET_TYPE = 2073, HEADER_FULL = 2075, FILE = 2076, COMPLETED = 2077, HEADER_PRINTED = 2078,
            NOT_COMPLETED = 2079, UNFINISHED = 2080, TLV_TAG = 2081, ALREADY_PRINTED = 2084, NOT_PAIRED = 2090,
            SALE_NOT_FOUND = 2302, INTERFACE = 0xF00A, COMMON = 0xF00B;
        static readonly Dictionary<uint, string> Texts = new Dictionary<uint, string>
        {
            {OK, "TRAN_RESULT_OK"}, {GMP3, "GMP3 HATASI"}, {HANDLE, "GEÇERSİZ İŞLEM NUMARASI"}, {PARAM, "GEÇERSİZ PARAMETRE"},
            {DEPT, "GEÇERSİZ DEPARTMAN"}, {PAYMENT_STARTED, "ÖDEMEYE GEÇİLDİ, İŞLEM YAPILAMAZ"}, {CAN_NOT_TOTAL, "FİŞTE SATIŞ YOK, TOPLAM ALINAMAZ"},
            {NOT_PAID, "ÖDEME TAMAMLANMADI"}, {OVERPAY, "ÖDEME KALAN TUTARI AŞIYOR"}, {AMOUNT, "GEÇERSİZ TUTAR"},
            {ITEM_INDEX, "GEÇERSİZ ÜRÜN SIRASI"}, {NOT_ALLOWED, "BU BELGEDE BU İŞLEM YAPILAMAZ"}, {PAYMENT_INDEX, "GEÇERSİZ ÖDEME SIRASI"},
            {PAYMENT_NOT_PERFORMED, "ÖDEME YAPILAMADI"}, {TFltResult.TRX_PAYMENT_REFUSED_BY_OPERATOR, "ÖDEME OPERATÖRCE REDDEDİLDİ"},
            {PASSWORD, "HATALI ŞİFRE"}, {Z_REQUIRED, "ÖNCE Z RAPORU ALINMALI"}, {RECEIPT_LIMIT, "FİŞ LİMİTİ AŞILDI"},
            {PLU, "PLU BULUNAMADI"}, {CURRENCY, "DÖVİZ TANIMLI DEĞİL"}, {NO_RECORD, "KAYIT BULUNAMADI"}, {BUSY, "CİHAZ MEŞGUL"},
            {TICKET_TYPE, "BELGE TİPİ UYGUN DEĞİL"}, {HEADER_FULL, "BAŞLIK ALANI DOLU"}, {FILE, "DOSYA VEYA DİZİN HATASI"},
            {COMPLETED, "BELGE TAMAMLANMIŞ"}, {HEADER_PRINTED, "FİŞ BAŞLIĞI ZATEN BASILDI"}, {NOT_COMPLETED, "BELGE TAMAMLANMADI, KAPATILAMAZ"},
            {UNFINISHED, "TAMAMLANMAMIŞ İŞLEM VAR"}, {TLV_TAG, "TANIMSIZ TLV ETİKETİ"}, {ALREADY_PRINTED, "ZATEN BASILDI"},
            {NOT_PAIRED, "EŞLEŞME YAPILMAMIŞ"}, {(uint)EPaymentErrorCode.INVALID_INPUT, "ÖDEME GİRDİSİ HATALI"},
            {SALE_NOT_FOUND, "İŞLEM BULUNAMADI"}, {(uint)EPaymentErrorCode.UNKNOWN_PAYMENT_ERROR, "BİLİNMEYEN ÖDEME HATASI"},
            {(uint)EPaymentErrorCode.DEVICE_BUSY, "CİHAZ MEŞGUL"}, {(uint)EReturnCode.RC_TIMEOUT, "ZAMAN AŞIMI"},
            {(uint)EReturnCode.RC_TRX_IN_PROGRESS, "İŞLEM DEVAM EDİYOR"}, {INTERFACE, "GEÇERSİZ ARAYÜZ"}, {COMMON, "GENEL HATA"}
        };
        public static string Text(uint code) => Texts.TryGetValue(code, out var s) ? s : "HATA " + code;
    }

    internal class Iface
    {
        public uint Handle; public string Id; public bool Paired; public ST_GMP_PAIR Pair;
        public ST_INTERFACE_XML_DATA Xml;
    }

    internal class Item
    {
        public ST_SALEINFO S = new ST_SALEINFO();
        public uint Unit;              // TL cents of one unit
        public int Count, Voided;      // in 10^precision steps
        public bool Taxless, Matrahsiz;
        public int Gross => (int)((long)Unit * (Count - Voided) / Pow10(S.ItemCountPrecision));
        public int Net => Gross - S.DecAmount + S.IncAmount;
        public int Tax => Taxless || Matrahsiz ? 0 : (int)Math.Round(Net * (double)S.TaxRate / (10000 + S.TaxRate));
        public static int Pow10(int p) { int r = 1; while (p-- > 0) r *= 10; return r; }
    }

    internal class BankTx
    {
        public ushort Bkm, Inst; public string Terminal, Merchant, Auth, Rrn, Pan, UniqueId, Provision; public uint Batch, Stan, Amount, Refunded;
        public ulong Type; public byte TrxType; public bool Voided, IsRefund; public DateTime Time;
    }

    internal class App
    {
        public ST_PAYMENT_APPLICATION_INFO I; public string Name, Terminal, Merchant; public uint Batch = 1, Stan, Limit;
        public App(byte type, ushort bkm, ushort id, string name, ulong payments, string terminal)
        {
            Name = name; Terminal = terminal; Merchant = "00000000" + terminal; Limit = 25000000;
            I = new ST_PAYMENT_APPLICATION_INFO { AppType = type, u16BKMId = bkm, u16AppId = id, SupportedPayments = payments, maxInstallments = 12 };
            Encoding.UTF8.GetBytes(name, 0, name.Length, I.name, 0);
        }
    }

    internal class Doc { public uint ZNo, FNo, EJNo; public int Type; public DateTime Time; public List<string> Lines; }

    /// <summary>A transaction (ticket) on the device.</summary>
    internal class Trx
    {
        public ulong Handle; public uint Iface; public bool Background; public byte[] Uid = new byte[24];
        public int Type; public ulong Options; public uint Flags, ZNo, FNo, EJNo, TicketOptions; public DateTime Time = DateTime.Now;
        public List<Item> Items = new List<Item>(); public List<ST_PAYMENT_INFO> Payments = new List<ST_PAYMENT_INFO>();
        public List<string> Lines = new List<string>(); public int Delivered;
        public List<ST_LOYALTY_SERVICE_INFO> Loyalty = new List<ST_LOYALTY_SERVICE_INFO>();
        public uint Extra, KasaAvans, KasaPayment, CashBack, InvoiceAmount, TaxFreeRefund, Discount, Increment, ItemCancel;
        public byte Profile;
        public bool HeaderPrinted, TotalsPrinted, BeforeMF, MF, Voided, Released;
        public string LastErrCode = "", LastErrMsg = "";
        public ST_INVIOCE_INFO Invoice; public ST_ONLINE_INVIOCE_INFO Online; public ST_TAXFREE_INFO TaxFree;
        public List<string> DocLines = new List<string>();
        public bool Done => MF || Voided;
        public bool Out => Type == (int)TTicketType.TRefund || Type == (int)TTicketType.TPayment || Type == (int)TTicketType.TGiderPusulasi;
        public uint Total => (uint)Math.Max(0, Items.Where(i => !i.Matrahsiz).Sum(i => i.Net)) + Extra;
        public uint Tax => (uint)Items.Sum(i => i.Tax);
        public uint Katki => (uint)Items.Where(i => i.Matrahsiz).Sum(i => i.Net);
        public uint Paid => (uint)Payments.Where(p => !p.isReverse).Sum(p => (long)p.payAmount);
        public uint Reversed => (uint)Payments.Where(p => p.isReverse).Sum(p => (long)p.payAmount);
        public uint Due => KasaAvans != 0 ? KasaAvans : InvoiceAmount != 0 ? InvoiceAmount : Type == (int)TTicketType.TPayment ? KasaPayment : Total + Katki;
        public uint Settled => Out ? Reversed : Paid;
        public bool Empty => Items.Count == 0 && Payments.Count == 0 && Extra == 0 && KasaAvans == 0 && KasaPayment == 0 && InvoiceAmount == 0;
    }

    /// <summary>The simulated ECR.</summary>
    internal static class Ecr
    {
        public const string Serial = "GMPSIM000001", Brand = "GMPSIM", Model = "GMP3 ECR SIM", Version = "1700000001", Supervisor = "0000";
        public const int Width = 40, HeaderSlots = 50, EkuCapacity = 64 * 1024 * 1024;
        public static readonly Dictionary<uint, Iface> Ifaces = new Dictionary<uint, Iface>();
        public static readonly Dictionary<ulong, Trx> Handles = new Dictionary<ulong, Trx>();
        public static readonly List<Trx> Completed = new List<Trx>();
        public static ulong NextHandle = 0x1000;
        public static ushort[] TaxRates = { 0, 100, 1000, 2000, 800, 1800, 0, 0 };
        public static ST_DEPARTMENT[] Depts;
        public static ST_EXCHANGE_PROFILE[] Profiles;
        public static byte ActiveProfile = 0;
        public static readonly List<ST_TICKET_HEADER> Headers = new List<ST_TICKET_HEADER>();
        public static readonly List<ST_PLU_RECORD> Plus = new List<ST_PLU_RECORD>();
        public static readonly List<ST_PLU_GROUP_RECORD> PluGroups = new List<ST_PLU_GROUP_RECORD>();
        public static readonly List<App> BankApps = new List<App>(), VasApps = new List<App>();
        public static readonly List<ST_LOYALTY_SERVICE_INFO> LoyaltyServices = new List<ST_LOYALTY_SERVICE_INFO>();
        public static readonly List<BankTx> BankLog = new List<BankTx>();
        public static readonly Dictionary<string, byte[]> Files = new Dictionary<string, byte[]>();
        public static readonly HashSet<string> Dirs = new HashSet<string> { "/HOST" };
        public static string CurrentDir = "/HOST";
        public static readonly Dictionary<uint, byte[]> Tlv = new Dictionary<uint, byte[]>();
        public static readonly Dictionary<string, ST_ONLINE_INVIOCE_INFO> Taxpayers = new Dictionary<string, ST_ONLINE_INVIOCE_INFO>();
        public static readonly List<string> FrontStation = new List<string>(), Display = new List<string>();
        /// <summary>
        /// These counters start again at each process start. A fiscal device keeps its Z, receipt
        /// and EKU numbers in its fiscal memory across restarts.
        /// </summary>
        public static uint ZNo = 1, FNo, EJNo, UidCounter, DrawerOpened, ParamLoads;
        public static readonly List<ST_CASHIER> Cashiers = new List<ST_CASHIER>();
        public static readonly Dictionary<byte, string> CashierPasswords = new Dictionary<byte, string>();
        public static byte ActiveCashier = 1;
        public static bool DrawerOpen;
        public static DateTime LastZ = DateTime.Now, LastNtp = DateTime.Now;
        public static Day Today = new Day();
        public static readonly List<ST_Z_REPORT> ZReports = new List<ST_Z_REPORT>();
        public static readonly List<Doc> Eku = new List<Doc>();
        public static long CumAmount, CumTax;

        public const uint TagFlight = 0xDFEE69, TagConn = 0xDFEE6B, TagScenario = 0xDFEE6C, TagStandby = 0xDFEE6D, TagLimit = 0xDFED54;
        /// <summary>
        /// The stand-in's further settings: the daily PCI reset time of the payment terminal (BCD hhmm), the operations the
        /// operator forbids (a bit each, Restrict*), the bank slip copies printed (bit 1 customer, bit 2 merchant), the text lines
        /// of the slip's foot (UTF-8, lines split by \n), the user data area (up to 256 bytes), and the drawer (1 open; read only).
        /// </summary>
        public const uint TagPciReset = 0xDFEE6E, TagRestrict = 0xDFEE6F, TagSlipCopies = 0xDFEE70, TagSlipText = 0xDFEE71, TagUserData = 0xDFEE72, TagDrawer = 0xDFEE73;
        public const byte RestrictRefund = 1, RestrictVoidItem = 2, RestrictVoidAll = 4, RestrictDiscount = 8, RestrictVoidPayment = 16;

        static Ecr()
        {
            AddIface(INTERFACE_FLAGS_STRUCT.DEFAULT_INT_WAIT_WIN, "1:COM1 WAIT_WIN", false);
            AddIface(INTERFACE_FLAGS_STRUCT.DEFAULT_INT_WAIT_NO_WIN, "2:TCP WAIT_NO_WIN", true);
            AddIface(INTERFACE_FLAGS_STRUCT.DEFAULT_INT_NO_WAIT_NO_WIN, "3:COM2 NO_WAIT_NO_WIN", false);
            string[] names = { "GIDA", "TEMEL GIDA", "KIRTASIYE", "GIYIM", "ELEKTRONIK", "KOZMETIK", "TEMIZLIK", "EKMEK", "ILAC", "HIZMET", "KITAP", "DIGER" };
            byte[] tax = { 2, 1, 3, 3, 3, 3, 3, 1, 2, 3, 0, 3 };
            Depts = names.Select((n, i) => new ST_DEPARTMENT { szDeptName = n, u8TaxIndex = tax[i] }).ToArray();
            Profiles = new[]
            {
                new ST_EXCHANGE_PROFILE { ProfileName = "GUNLUK KUR", ExchangeRecords = new[] {
                    new ST_EXCHANGE { code = 840, prefix = "USD", sign = "$", rate = 3245, numberOfCentDigit = 2 },
                    new ST_EXCHANGE { code = 978, prefix = "EUR", sign = "€", rate = 3512, numberOfCentDigit = 2 },
                    new ST_EXCHANGE { code = 826, prefix = "GBP", sign = "£", rate = 4120, numberOfCentDigit = 2 } } },
                new ST_EXCHANGE_PROFILE { ProfileName = "SABIT KUR", ExchangeRecords = new[] {
                    new ST_EXCHANGE { code = 840, prefix = "USD", sign = "$", rate = 3200, numberOfCentDigit = 2 } } },
                new ST_EXCHANGE_PROFILE(), new ST_EXCHANGE_PROFILE()
            };
            Headers.Add(new ST_TICKET_HEADER { szMerchName1 = "GMP SIMULATOR MAGAZASI", szMerchAddr1 = "ORNEK MAH. DENEME CAD. NO:1",
                szMerchAddr2 = "KADIKOY / ISTANBUL", VATOffice = "KADIKOY V.D.", VATNumber = "1234567890", MersisNo = "0123456789000015",
                TicariSicilNo = "123456", WebAddress = "www.gmpsim.local" });
            PluGroups.Add(new ST_PLU_GROUP_RECORD { groupId = 1, groupFlag = 0, name = "ICECEK" });
            PluGroups.Add(new ST_PLU_GROUP_RECORD { groupId = 2, groupFlag = 0, name = "FIRIN" });
            AddPlu("8690000000011", "SU 0.5 LT", 0, 500, 1); AddPlu("8690000000028", "EKMEK", 7, 1000, 2);
            AddPlu("8690000000035", "SUT 1 LT", 1, 3250, 1); AddPlu("8690000000042", "DEFTER", 2, 4500, 0);
            ulong bank = (ulong)(EPaymentMethod.PAYMENT_BANK_CARD | EPaymentMethod.PAYMENT_MOBILE | EPaymentMethod.PAYMENT_TR_KAREKOD_CARD | EPaymentMethod.PAYMENT_TR_KAREKOD_FAST);
            BankApps.Add(new App(1, 62, 0x0101, "GARANTI BBVA", bank, "10000062"));
            BankApps.Add(new App(1, 46, 0x0102, "AKBANK", bank, "10000046"));
            BankApps.Add(new App(1, 64, 0x0103, "IS BANKASI", bank | (ulong)EPaymentMethod.PAYMENT_SANAL_POS, "10000064"));
            VasApps.Add(new App(8, 0, 0x0801, "BONUS PUAN", (ulong)EPaymentMethod.PAYMENT_PUAN, "20000801"));
            VasApps.Add(new App(9, 0, 22943, "SADAKAT PROGRAMI", (ulong)(EPaymentMethod.PAYMENT_PUAN | EPaymentMethod.PAYMENT_HEDIYE_CEKI), "20022943"));
            VasApps.Add(new App(10, 0, 0x0A01, "PLUXEE YEMEK", (ulong)EPaymentMethod.PAYMENT_YEMEKCEKI, "20000A01"));
            string[] services = { "PUAN KAZAN", "PUAN HARCA", "INDIRIM" };
            for (int i = 0; i < services.Length; i++)
            {
                var s = new ST_LOYALTY_SERVICE_INFO { ServiceId = (ushort)(i + 1), u16AppId = 22943 };
                Encoding.UTF8.GetBytes(services[i], 0, services[i].Length, s.name, 0);
                LoyaltyServices.Add(s);
            }
            Tlv[TagFlight] = new byte[] { 0 }; Tlv[TagScenario] = new byte[] { 3 };
            Tlv[TagStandby] = BitConverter.GetBytes((ushort)300); Tlv[TagLimit] = Bcd("000000500000");
            Tlv[TagPciReset] = Bcd("0300"); Tlv[TagRestrict] = new byte[] { 0 }; Tlv[TagSlipCopies] = new byte[] { 3 };
            Tlv[TagSlipText] = new byte[0]; Tlv[TagUserData] = new byte[0];
            for (byte c = 1; c <= 2; c++) { Cashiers.Add(new ST_CASHIER { index = c, name = "KASIYER " + c }); CashierPasswords[c] = new string((char)('0' + c), 4); }
        }

        static void AddIface(uint h, string id, bool tcp)
        {
            var x = new ST_INTERFACE_XML_DATA { IsTcpConnection = (byte)(tcp ? 1 : 0), AckTimeOut = 1000, CommTimeOut = 10000, InterCharacterTimeOut = 100 };
            if (tcp) { x.IP = "127.0.0.1"; x.Port = 7500; x.IpRetryCount = 3; }
            else { x.PortName = id.Substring(2, 4); x.BaudRate = 115200; x.ByteSize = 8; x.StopBit = 1; x.RetryCounter = 3; }
            Ifaces[h] = new Iface { Handle = h, Id = id, Xml = x };
        }

        static void AddPlu(string barcode, string name, byte dept, uint price, uint group)
        {
            Plus.Add(new ST_PLU_RECORD { barcode = barcode, name = name, deptIndex = dept, unitType = 1, flag = group, lastModified = 0x20240101,
                currency = new ushort[] { 949, 840, 978 }, amount = new uint[] { price, price * 100 / 3245, price * 100 / 3512 } });
        }

        #region helpers
        public static byte[] Bcd(string digits)
        {
            if (digits.Length % 2 == 1) digits = "0" + digits;
            var b = new byte[digits.Length / 2];
            for (int i = 0; i < b.Length; i++) b[i] = Convert.ToByte(digits.Substring(i * 2, 2), 16);
            return b;
        }
        public static string Hex(byte[] b, int n = -1) => b == null ? "" : string.Concat(b.Take(n < 0 ? b.Length : n).Select(x => x.ToString("X2")));
        public static string Str(byte[] b) => b == null ? "" : Encoding.UTF8.GetString(b).TrimEnd('\0').Trim();
        public static string Money(long cents) => (cents < 0 ? "-" : "") + "*" + (Math.Abs(cents) / 100).ToString("N0", System.Globalization.CultureInfo.GetCultureInfo("tr-TR")) + "," + (Math.Abs(cents) % 100).ToString("00");
        public static string Row(string left, string right) => right == "" ? left : left.Length + right.Length >= Width ? left + " " + right : left.PadRight(Width - right.Length) + right;
        public static string Center(string s) => s.Length >= Width ? s : new string(' ', (Width - s.Length) / 2) + s;
        static readonly Dictionary<ulong, string> PaymentNames = new Dictionary<ulong, string> { { 0x1, "NAKIT" }, { 0x2, "DOVIZ" }, { 0x4, "KREDI KARTI" },
            { 0x8, "YEMEK CEKI" }, { 0x10, "MOBIL ODEME" }, { 0x20, "HEDIYE CEKI" }, { 0x100000, "NAKIT IADE" }, { 0x200000, "KART IPTAL" }, { 0x400000, "KART IADE" } };
        public static string PaymentName(ulong type) => PaymentNames.TryGetValue(type, out var n) ? n : Enum.IsDefined(typeof(EPaymentMethod), type)
            ? ((EPaymentMethod)type).ToString().Replace("REVERSE_PAYMENT_", "IADE ").Replace("PAYMENT_", "").Replace('_', ' ') : "ODEME";
        public static bool InZ(DateTime t, ST_FUNCTION_PARAMETERS p, uint z)
        {
            if (p.start.date.day != 0)
            {
                var a = ToDate(p.start.date, p.start.time); var b = ToDate(p.finish.date, p.finish.time);
                return t >= a && t <= b;
            }
            return z >= p.start.ZNo && z <= (p.finish.ZNo == 0 ? p.start.ZNo : p.finish.ZNo);
        }
        public static DateTime ToDate(ST_DATE d, ST_TIME t)
        {
            try { return new DateTime(d.year < 100 ? 2000 + d.year : d.year, d.month, d.day, t.hour, t.minute, t.second); }
            catch { return DateTime.MinValue; }
        }
        public static byte[] NewUid()
        {
            UidCounter++;
            var s = DateTime.Now.ToString("yyMMddHHmmss") + ZNo.ToString("0000") + UidCounter.ToString("00000000");
            var b = new byte[24]; Array.Copy(Bcd(s), b, 12); Array.Copy(Encoding.ASCII.GetBytes(Serial), 0, b, 12, 12);
            return b;
        }
        public static uint Pass(string password) => password == Supervisor ? Err.OK : Err.PASSWORD;
        public static bool AnyOpen(uint h = 0) => Handles.Values.Any(t => !t.Done && !t.Empty && (h == 0 || t.Iface == h));
        public static uint ReceiptLimit => uint.Parse(Hex(Tlv[TagLimit]));
        public static bool Restricted(byte operation) => (Tlv[TagRestrict][0] & operation) != 0;
        #endregion

        #region interfaces and transactions
        public static uint CheckIface(uint h, bool paired = true) =>
            !Ifaces.TryGetValue(h, out var i) ? Err.INTERFACE : paired && !i.Paired ? Err.NOT_PAIRED : Err.OK;

        public static uint Find(uint h, ulong t, out Trx x)
        {
            x = null;
            uint r = CheckIface(h);
            if (r != 0) return r;
            if (!Handles.TryGetValue(t, out x) || x.Iface != h) { x = null; return Err.HANDLE; }
            return Err.OK;
        }

        /// <summary>A transaction that can still change.</summary>
        public static uint Open(uint h, ulong t, out Trx x)
        {
            uint r = Find(h, t, out x);
            return r != 0 ? r : x.Done ? Err.COMPLETED : Err.OK;
        }

        public static uint Start(uint h, ref ulong handle, byte background, byte[] uid, uint options)
        {
            uint r = CheckIface(h);
            if (r != 0) return r;
            bool given = uid != null && uid.Take(24).Any(b => b != 0);
            if (given)
            {
                var known = Handles.Values.FirstOrDefault(t => t.Iface == h && t.Uid.SequenceEqual(uid.Take(24)))
                         ?? Completed.LastOrDefault(t => t.Uid.SequenceEqual(uid.Take(24)));
                if (known != null)
                {
                    if (!Handles.ContainsKey(known.Handle)) { known.Handle = NextHandle++; known.Released = false; Handles[known.Handle] = known; }
                    handle = known.Handle;
                    return Err.OK;
                }
            }
            if (background == 0)
            {
                var open = Handles.Values.FirstOrDefault(t => t.Iface == h && !t.Background && !t.Done && !t.Empty);
                if (open != null) { handle = open.Handle; return Err.UNFINISHED; }
            }
            DrawerOpen = false;   // the cashier has shut the drawer before the next sale
            var x = new Trx { Handle = NextHandle++, Iface = h, Background = background != 0, TicketOptions = options & 0xFFFFFF00,
                Profile = ActiveProfile, Flags = (uint)ETransactionFlags.FLG_XTRANS_GMP3 };
            if (given) Array.Copy(uid, x.Uid, 24);
            else { x.Uid = NewUid(); if (uid != null) Array.Copy(x.Uid, uid, Math.Min(24, uid.Length)); }
            Handles[x.Handle] = x;
            handle = x.Handle;
            return Err.OK;
        }

        public static uint Close(uint h, ulong t)
        {
            uint r = Find(h, t, out var x);
            if (r != 0) return r;
            if (!x.Done && !x.Empty) return Err.NOT_COMPLETED;
            Handles.Remove(t);
            x.Released = true;
            return Err.OK;
        }

        /// <summary>
        /// Lines are only added to the transaction's list here. The device prints them on its paper
        /// roll instead.
        /// </summary>
        public static void Print(Trx x, params string[] lines) { foreach (var l in lines) x.Lines.Add(l); }

        public static uint Header(Trx x, int type)
        {
            if (x.HeaderPrinted) return x.Type == type ? Err.HEADER_PRINTED : Err.TICKET_TYPE;
            if (!Enum.IsDefined(typeof(TTicketType), type)) return Err.TICKET_TYPE;
            if (type == (int)TTicketType.TRefund && Restricted(RestrictRefund)) return Err.NOT_ALLOWED;
            x.Type = type; x.HeaderPrinted = true; x.Time = DateTime.Now;
            x.Flags |= (uint)ETransactionFlags.FLG_XTRANS_TICKET_HEADER_PRINTED;
            var hd = Headers.Last();
            foreach (var s in new[] { hd.szMerchName1, hd.szMerchName2, hd.szMerchAddr1, hd.szMerchAddr2, hd.szMerchAddr3, hd.VATOffice + " " + hd.VATNumber })
                if (!string.IsNullOrWhiteSpace(s)) Print(x, Center(s.Trim()));
            bool fiscal = IsFiscal(type);
            if (fiscal) x.FNo = ++FNo;
            x.ZNo = ZNo;
            Print(x, Row("TARIH: " + x.Time.ToString("dd.MM.yyyy"), "SAAT: " + x.Time.ToString("HH:mm")),
                  Row(fiscal ? "FIS NO: " + x.FNo.ToString("0000") : "BILGI FISI", TicketName(type)));
            foreach (var l in x.DocLines) Print(x, l);
            x.DocLines.Clear();
            return Err.OK;
        }

        public static bool IsFiscal(int type) => type == (int)TTicketType.TProcessSale || type == (int)TTicketType.TRefund || type == (int)TTicketType.TTaxFree || type == (int)TTicketType.TYemekceki;
        static readonly string[] TicketNames = { "", "SATIS FISI", "FATURA", "IADE", "AVANS", "KASA ODEME", "", "KASA AVANS", "OTOPARK", "YEMEK CEKI", "CARI HESAP",
            "", "", "TAX FREE", "", "GIDER PUSULASI", "", "", "", "SERBEST MESLEK MAKBUZU", "E-BILET", "E-IRSALIYE" };
        public static string TicketName(int type) => type > 0 && type < TicketNames.Length ? TicketNames[type] : "";
        public static bool SellsItems(int type) => type != (int)TTicketType.TOtopark && type != (int)TTicketType.TKasaAvans && type != (int)TTicketType.TPayment
                                                   && type != (int)TTicketType.TAvans && type != (int)TTicketType.TCariHesap && type != (int)TTicketType.T_E_IrsaliyeBilgi;

        /// <summary>Prints the header as a sale when a sale arrives before any header.</summary>
        public static uint EnsureHeader(Trx x, int type = (int)TTicketType.TProcessSale) => x.HeaderPrinted ? Err.OK : Header(x, x.Type != 0 ? x.Type : type);

        public static uint Sale(Trx x, ST_ITEM it)
        {
            if (x.TotalsPrinted || x.Payments.Count > 0) return Err.PAYMENT_STARTED;
            uint r = EnsureHeader(x);
            if (r != 0) return r;
            if (!SellsItems(x.Type)) return Err.NOT_ALLOWED;
            var item = new Item();
            var s = item.S;
            s.Name = it.name ?? ""; s.Barcode = it.barcode ?? ""; s.ItemType = it.type; s.ItemUnitType = it.unitType; s.ItemCountPrecision = it.countPrecition;
            uint amount = it.amount; byte dept = it.deptIndex;
            if (it.type == (byte)TItemType.TPLUSale && s.Barcode != "")
            {
                var plu = Plus.FirstOrDefault(p => p.barcode == s.Barcode);
                if (plu == null && amount == 0) return Err.PLU;
                if (plu != null)
                {
                    if (s.Name == "") s.Name = plu.name;
                    if (amount == 0) { amount = plu.amount[Math.Min(it.pluPriceIndex, (byte)2)]; it.currency = plu.currency[Math.Min(it.pluPriceIndex, (byte)2)]; }
                    if (it.deptIndex == 0) dept = plu.deptIndex;
                    if (s.ItemUnitType == 0) s.ItemUnitType = plu.unitType;
                }
            }
            if (dept >= Depts.Length) return Err.DEPT;
            if (amount == 0) return Err.AMOUNT;
            if (s.Name == "") s.Name = Depts[dept].szDeptName;
            ushort cur = it.currency == 0 ? (ushort)949 : it.currency;
            s.OrigialItemAmount = amount; s.OriginalItemAmountCurrency = cur; s.ItemCurrencyType = 949;
            if (cur != 949)
            {
                var ex = Profiles[x.Profile == 0xFF ? 0 : x.Profile].ExchangeRecords.FirstOrDefault(e => e.code == cur);
                if (ex.code == 0) return Err.CURRENCY;
                amount = (uint)((ulong)amount * ex.rate / (ulong)Item.Pow10(ex.numberOfCentDigit));
            }
            item.Unit = amount;
            item.Count = it.count == 0 ? Item.Pow10(it.countPrecition) : (int)it.count;
            s.DeptIndex = dept; s.TaxRate = TaxRates[Depts[dept].u8TaxIndex];
            item.Taxless = (it.flag & (uint)EItemFlag.ITEM_TAX_FREE_ACTIVE) != 0;
            item.Matrahsiz = it.type == (byte)EItemType.ITEM_TYPE_INVOICE;
            if (item.Matrahsiz)
            {
                var m = (ETypeOfMatrahsiz)it.subType;
                if (m == ETypeOfMatrahsiz.MATRAHSIZ_TYPE_INVOICE_COLLECTION ? string.IsNullOrEmpty(it.firm) || string.IsNullOrEmpty(it.invoiceNo)
                    : string.IsNullOrEmpty(it.tckno)) return Err.PARAM;
                s.Name = m.ToString().Replace("MATRAHSIZ_TYPE_", "").Replace('_', ' ');
            }
            if (it.promotion.amount > 0)
            {
                if (it.promotion.type == (byte)EItemPromotionType.ITEM_PROMOTION_INCREASE) s.IncAmount = it.promotion.amount;
                else if (it.promotion.amount <= item.Gross) s.DecAmount = it.promotion.amount;
                else return Err.AMOUNT;
            }
            if (x.Type == (int)TTicketType.TProcessSale && x.Invoice == null && x.Online == null && x.Total + item.Net > ReceiptLimit) return Err.RECEIPT_LIMIT;
            s.ItemPrice = item.Gross; s.ItemCount = item.Count;
            x.Items.Add(item);
            if (item.Taxless) x.Flags |= (uint)ETransactionFlags.FLG_XTRANS_TAXLESS_ITEM_EXISTS;
            if (it.type == (byte)EItemType.ITEM_TYPE_TICKET) x.Flags |= (uint)ETransactionFlags.FLG_XTRANS_TICKETTING_EXISTS;
            if (item.Count != Item.Pow10(s.ItemCountPrecision))
                Print(x, (item.Count / (double)Item.Pow10(s.ItemCountPrecision)).ToString("0.###") + " X " + Money(item.Unit).Substring(1));
            Print(x, Row(s.Name, (item.Matrahsiz ? "" : "%" + s.TaxRate / 100 + " ") + Money(item.Gross)));
            if (s.DecAmount != 0) Print(x, Row(it.promotion.ticketMsg ?? "INDIRIM", Money(-s.DecAmount)));
            if (s.IncAmount != 0) Print(x, Row(it.promotion.ticketMsg ?? "ARTIRIM", Money(s.IncAmount)));
            return Err.OK;
        }

        /// <summary>Discount (sign -1) or increase (+1) on one item or, with 0xFFFF, on the subtotal.</summary>
        public static uint Adjust(Trx x, ushort itemNo, int sign, int amount, byte rate, bool percent, string msg, out int result)
        {
            result = 0;
            if (x.TotalsPrinted || x.Payments.Count > 0) return Err.PAYMENT_STARTED;
            var items = itemNo == 0xFFFF ? x.Items.Where(i => i.Net > 0).ToList() : itemNo < x.Items.Count ? new List<Item> { x.Items[itemNo] } : null;
            if (items == null) return Err.ITEM_INDEX;
            if (sign < 0 && Restricted(RestrictDiscount)) return Err.NOT_ALLOWED;
            long baseAmount = items.Sum(i => i.Net);
            if (baseAmount <= 0) return Err.CAN_NOT_TOTAL;
            if (percent) { if (rate == 0 || rate > 99) return Err.PARAM; amount = (int)(baseAmount * rate / 100); }
            if (amount <= 0 || (sign < 0 && amount >= baseAmount)) return Err.AMOUNT;
            int left = amount;
            for (int k = 0; k < items.Count; k++)
            {
                int part = k == items.Count - 1 ? left : (int)(amount * (long)items[k].Net / baseAmount);
                left -= part;
                if (sign < 0) items[k].S.DecAmount += part; else items[k].S.IncAmount += part;
            }
            if (sign < 0) x.Discount += (uint)amount; else x.Increment += (uint)amount;
            Print(x, Row(string.IsNullOrEmpty(msg) ? (sign < 0 ? "INDIRIM" : "ARTIRIM") + (percent ? " %" + rate : "") : msg, Money(sign * amount)));
            result = amount;
            return Err.OK;
        }

        public static uint VoidItem(Trx x, ushort index, ulong qty)
        {
            if (x.TotalsPrinted || x.Payments.Count > 0) return Err.PAYMENT_STARTED;
            if (index >= x.Items.Count) return Err.ITEM_INDEX;
            if (Restricted(RestrictVoidItem)) return Err.NOT_ALLOWED;
            var it = x.Items[index];
            int step = Item.Pow10(it.S.ItemCountPrecision), q = qty == 0 ? it.Count - it.Voided : (int)Math.Min((ulong)(it.Count - it.Voided), qty * (ulong)step);
            if (q <= 0) return Err.ITEM_INDEX;
            int before = it.Net;
            it.Voided += q;
            if (it.Count == it.Voided) { it.S.DecAmount = 0; it.S.IncAmount = 0; }
            it.S.ItemPrice = it.Gross; it.S.ItemCount = it.Count - it.Voided;
            x.ItemCancel += (uint)(before - it.Net);
            Print(x, Row("IPTAL " + it.S.Name, Money(-(before - it.Net))));
            return Err.OK;
        }

        public static uint VoidAll(Trx x)
        {
            if (x.Done) return Err.COMPLETED;
            if (x.HeaderPrinted && Restricted(RestrictVoidAll)) return Err.NOT_ALLOWED;
            foreach (var p in x.Payments.Where(p => p.stBankPayment.authorizeCode != ""))
            {
                var b = BankLog.FirstOrDefault(l => l.Auth == p.stBankPayment.authorizeCode && l.Stan == p.stBankPayment.stanNo);
                if (b != null) b.Voided = true;
            }
            x.Voided = true;
            x.Flags |= (uint)ETransactionFlags.FLG_XTRANS_FULL_RCPT_CANCEL;
            if (x.HeaderPrinted)
            {
                Print(x, Center("*** FIS IPTAL EDILDI ***"), Row("IPTAL TUTARI", Money(x.Total)));
                if (IsFiscal(x.Type)) { Today.Cancelled++; Today.CancelledAmount += x.Total; }
                Archive(x);
            }
            return Err.OK;
        }

        public static uint Pay(Trx x, ST_PAYMENT_REQUEST req)
        {
            if (x.TotalsPrinted) return Err.ALREADY_PRINTED;
            if (x.Out) return Err.NOT_ALLOWED;
            uint r = EnsureHeader(x);
            if (r != 0) return r;
            uint due = x.Due, settled = x.Paid;
            if (due == 0) return Err.CAN_NOT_TOTAL;
            if (settled >= due) return Err.OVERPAY;
            ulong type = req.typeOfPayment;
            if (type == 0 || (type & 0xFFFFFFFF00000UL) != 0) return (uint)EPaymentErrorCode.INVALID_INPUT;
            uint amount = req.payAmount, orig = amount;
            ushort cur = req.payAmountCurrencyCode == 0 ? (ushort)949 : req.payAmountCurrencyCode;
            if (cur != 949)
            {
                if (x.Profile == 0xFF) return Err.CURRENCY;
                var ex = Profiles[x.Profile].ExchangeRecords.FirstOrDefault(e => e.code == cur);
                if (ex.code == 0) return Err.CURRENCY;
                amount = (uint)((ulong)amount * ex.rate / (ulong)Item.Pow10(ex.numberOfCentDigit));
            }
            if (amount == 0) amount = orig = due - settled;
            bool cash = type == (ulong)EPaymentMethod.PAYMENT_CASH_TL || type == (ulong)EPaymentMethod.PAYMENT_CASH_CURRENCY;
            if (!cash && amount > due - settled) return Err.OVERPAY;
            var p = new ST_PAYMENT_INFO { typeOfPayment = type, subtypeOfPayment = req.subtypeOfPayment, payAmount = amount, orgAmount = orig,
                payAmountCurrencyCode = cur, payAmountBonus = req.payAmountBonus, paymentInfo = req.paymentInfo ?? "", BankPaymentUniqueId = req.BankPaymentUniqueId ?? "",
                paymentName = string.IsNullOrEmpty(req.paymentName) ? PaymentName(type) : req.paymentName };
            var bankApp = BankApps.FirstOrDefault(a => (req.bankBkmId == 0 || a.I.u16BKMId == req.bankBkmId) && (a.I.SupportedPayments & type) != 0);
            var vasApp = VasApps.FirstOrDefault(a => req.bankBkmId != 0 && (a.I.u16AppId == req.bankBkmId || a.I.u16BKMId == req.bankBkmId));
            if (bankApp != null && vasApp == null)
            {
                uint e = Authorize(bankApp, p, req.numberOfinstallments, req.OrgTransData.TransactionType, req.terminalId);
                if (e != 0)
                {
                    x.LastErrCode = p.stBankPayment.stPaymentErrMessage.ErrorCode; x.LastErrMsg = p.stBankPayment.stPaymentErrMessage.ErrorMsg;
                    Print(x, Row(bankApp.Name, "RED " + x.LastErrCode));
                    return e;
                }
            }
            else if (vasApp != null)
            {
                if ((vasApp.I.SupportedPayments & type) == 0) return (uint)EPaymentErrorCode.INVALID_INPUT;
                p.stBankPayment.bankName = vasApp.Name; p.stBankPayment.bankBkmId = vasApp.I.u16AppId;
                p.stBankPayment.authorizeCode = string.IsNullOrEmpty(req.PaymentProvisionId) ? (++vasApp.Stan).ToString("000000") : req.PaymentProvisionId;
                BankLog.Add(new BankTx { Bkm = vasApp.I.u16AppId, Terminal = vasApp.Terminal, Batch = vasApp.Batch, Stan = vasApp.Stan, Amount = amount,
                    Auth = p.stBankPayment.authorizeCode, Provision = req.PaymentProvisionId, UniqueId = p.BankPaymentUniqueId, Type = type, Time = DateTime.Now });
            }
            x.Payments.Add(p);
            x.LastErrCode = ""; x.LastErrMsg = "";
            if (cash && x.Paid > due) x.CashBack = x.Paid - due;
            Print(x, Row(p.paymentName + (cur != 949 ? " " + cur : ""), Money(amount)));
            if (p.stBankPayment.bankName != "")
                Print(x, p.stBankPayment.bankName + " " + p.stBankPayment.stCard.pan, Row("ONAY KODU: " + p.stBankPayment.authorizeCode,
                    p.stBankPayment.numberOfInstallments > 1 ? p.stBankPayment.numberOfInstallments + " TAKSIT" : ""));
            if (bankApp != null && vasApp == null) Slips(x, p);
            return Err.OK;
        }

        /// <summary>The bank slip copies the setting asks for, each ending with the slip's text lines.</summary>
        static void Slips(Trx x, ST_PAYMENT_INFO p)
        {
            string[] copies = { "MUSTERI NUSHASI", "ISYERI NUSHASI" };
            for (int c = 0; c < copies.Length; c++)
                if ((Tlv[TagSlipCopies][0] & (1 << c)) != 0)
                {
                    Print(x, Center("-- " + copies[c] + " --"), p.stBankPayment.bankName, p.stBankPayment.stCard.pan,
                        Row("ONAY KODU: " + p.stBankPayment.authorizeCode, Money(p.payAmount)));
                    foreach (var line in Str(Tlv[TagSlipText]).Split('\n').Where(l => l.Trim() != "")) Print(x, Center(line.Trim()));
                }
        }

        /// <summary>The bank terminal: approves within the application's limit.</summary>
        public static uint Authorize(App app, ST_PAYMENT_INFO p, ushort inst, byte trxType, byte[] terminal)
        {
            var b = p.stBankPayment;
            b.bankName = app.Name; b.bankBkmId = app.I.u16BKMId; b.terminalId = terminal != null && terminal.Length > 0 ? Str(terminal) : app.Terminal;
            b.merchantId = app.Merchant; b.batchNo = app.Batch; b.stanNo = ++app.Stan; b.numberOfInstallments = inst;
            b.stCard.pan = "5" + app.I.u16BKMId.ToString("000") + "12******" + (1000 + app.Stan % 9000);
            b.stCard.holderName = "SIM KART";
            // This stub decides approval locally, from the installment count and what this batch
            // has already spent against a fixed limit. A real bank terminal gets its answer from
            // the bank's host.
            long spent = BankLog.Where(l => l.Bkm == app.I.u16BKMId && l.Batch == app.Batch && !l.Voided && !l.IsRefund).Sum(l => (long)l.Amount);
            if (inst > app.I.maxInstallments) { b.stPaymentErrMessage.ErrorCode = "57"; b.stPaymentErrMessage.ErrorMsg = "TAKSIT SAYISI GECERSIZ"; }
            else if (spent + p.payAmount > app.Limit) { b.stPaymentErrMessage.ErrorCode = "51"; b.stPaymentErrMessage.ErrorMsg = "LIMIT YETERSIZ"; }
            if (b.stPaymentErrMessage.ErrorCode != "") { b.stPaymentErrMessage.AppErrorCode = "E" + b.stPaymentErrMessage.ErrorCode; b.stPaymentErrMessage.AppErrorMsg = "ISLEM ONAYLANMADI"; return Err.PAYMENT_NOT_PERFORMED; }
            // The approval code and RRN are made up from the STAN, the amount and the date. A real
            // approval code comes from the issuing bank.
            b.authorizeCode = ((app.Stan * 7919 + p.payAmount) % 1000000).ToString("000000");
            b.rrn = (DateTime.Now.ToString("yy") + DateTime.Now.DayOfYear.ToString("000")) + app.Stan.ToString("0000000");
            if (p.payAmountBonus > 0)
            {
                b.stBankSubPaymentInfo[0] = new ST_BANK_SUB_PAYMENT_INFO { name = "PUAN", type = 1, amount = Math.Min(p.payAmountBonus, p.payAmount) };
                b.numberOfsubPayment = 1;
            }
            BankLog.Add(new BankTx { Bkm = app.I.u16BKMId, Terminal = b.terminalId, Merchant = b.merchantId, Batch = b.batchNo, Stan = b.stanNo, Amount = p.payAmount,
                Auth = b.authorizeCode, Rrn = b.rrn, Pan = b.stCard.pan, UniqueId = p.BankPaymentUniqueId, Type = p.typeOfPayment, TrxType = trxType == 0 ? (byte)1 : trxType,
                Inst = inst, Time = DateTime.Now });
            return Err.OK;
        }

        /// <summary>Money paid out: refunds, cash payments, expense slips, or a bank void/refund.</summary>
        public static uint Reverse(Trx x, ST_PAYMENT_REQUEST req)
        {
            if (x.TotalsPrinted) return Err.ALREADY_PRINTED;
            uint r = EnsureHeader(x, (int)TTicketType.TRefund);
            if (r != 0) return r;
            ulong type = req.typeOfPayment;
            if ((type & 0xFFFFFFFF00000UL) == 0) return (uint)EPaymentErrorCode.INVALID_INPUT;
            uint room = x.Out ? x.Due - Math.Min(x.Due, x.Reversed) : x.Paid - Math.Min(x.Paid, x.Due + x.Reversed);
            uint amount = req.payAmount == 0 ? room : req.payAmount;
            if (amount == 0 || amount > room) return (uint)EPaymentErrorCode.INVALID_INPUT;
            var p = new ST_PAYMENT_INFO { typeOfPayment = type, payAmount = amount, orgAmount = amount, isReverse = true, payAmountCurrencyCode = 949,
                paymentName = string.IsNullOrEmpty(req.paymentName) ? PaymentName(type) : req.paymentName, paymentInfo = req.paymentInfo ?? "" };
            if (type == (ulong)EPaymentMethod.REVERSE_PAYMENT_BANK_CARD_VOID || type == (ulong)EPaymentMethod.REVERSE_PAYMENT_BANK_CARD_REFUND)
            {
                var o = req.OrgTransData;
                BankTx org = type == (ulong)EPaymentMethod.REVERSE_PAYMENT_BANK_CARD_VOID
                    ? BankLog.FirstOrDefault(l => !l.IsRefund && !l.Voided && l.Batch == req.batchNo && l.Stan == req.stanNo && (req.bankBkmId == 0 || l.Bkm == req.bankBkmId))
                    : BankLog.FirstOrDefault(l => !l.IsRefund && !l.Voided && ((o.rrn != null && l.Rrn == Str(o.rrn)) || (o.AuthorizationCode != null && l.Auth == Str(o.AuthorizationCode))));
                bool referenced = type == (ulong)EPaymentMethod.REVERSE_PAYMENT_BANK_CARD_VOID || o.rrn != null || o.AuthorizationCode != null;
                if (referenced && (org == null || amount > org.Amount - org.Refunded)) { x.LastErrCode = "25"; x.LastErrMsg = "ISLEM BULUNAMADI"; return Err.SALE_NOT_FOUND; }
                var app = BankApps.FirstOrDefault(a => a.I.u16BKMId == (org?.Bkm ?? req.bankBkmId)) ?? BankApps[0];
                var b = p.stBankPayment;
                b.bankName = app.Name; b.bankBkmId = app.I.u16BKMId; b.stanNo = ++app.Stan; b.batchNo = app.Batch; b.terminalId = app.Terminal;
                b.authorizeCode = org?.Auth ?? ((app.Stan * 7919) % 1000000).ToString("000000"); b.stCard.pan = org?.Pan ?? "";
                if (type == (ulong)EPaymentMethod.REVERSE_PAYMENT_BANK_CARD_VOID) org.Voided = true;
                else if (org != null) org.Refunded += amount;
                BankLog.Add(new BankTx { Bkm = app.I.u16BKMId, Terminal = app.Terminal, Batch = app.Batch, Stan = app.Stan, Amount = amount, Auth = b.authorizeCode,
                    Pan = b.stCard.pan, IsRefund = true, Type = type, Time = DateTime.Now });
            }
            x.Payments.Add(p);
            Print(x, Row(p.paymentName, Money(-amount)));
            return Err.OK;
        }

        public static uint PrintTotals(Trx x)
        {
            if (x.TotalsPrinted) return Err.ALREADY_PRINTED;
            if (x.Empty && x.Type != 0 && !SellsItems(x.Type)) { x.TotalsPrinted = true; return Err.OK; }
            if (x.Empty || !x.HeaderPrinted) return Err.CAN_NOT_TOTAL;
            if (x.Settled < x.Due) return Err.NOT_PAID;
            if (x.Items.Count > 0)
            {
                foreach (var g in x.Items.Where(i => i.Tax > 0).GroupBy(i => i.S.TaxRate))
                    Print(x, Row("KDV %" + g.Key / 100, Money(g.Sum(i => i.Tax))));
                Print(x, Row("TOPKDV", Money(x.Tax)));
            }
            if (x.Katki != 0) Print(x, Row("MATRAHSIZ", Money(x.Katki)));
            Print(x, Row("TOPLAM", Money(x.Due)));
            if (x.CashBack != 0) Print(x, Row("PARA USTU", Money(x.CashBack)));
            x.TotalsPrinted = true;
            x.Flags |= (uint)ETransactionFlags.FLG_XTRANS_TICKET_TOTALS_AND_PAYMENTS_PRINTED;
            return Err.OK;
        }

        public static uint PrintBeforeMF(Trx x)
        {
            if (x.BeforeMF) return Err.ALREADY_PRINTED;
            if (!x.HeaderPrinted) return Err.CAN_NOT_TOTAL;
            if (!x.TotalsPrinted && x.Due != 0) return Err.NOT_PAID;
            var hd = Headers.Last();
            if (hd.MersisNo != "") Print(x, "MERSIS NO: " + hd.MersisNo);
            if (hd.WebAddress != "") Print(x, hd.WebAddress);
            Print(x, "ID: " + Hex(x.Uid, 12));
            x.BeforeMF = true;
            x.Flags |= (uint)ETransactionFlags.FLG_XTRANS_TICKET_FOOTER_BEFORE_MF_PRINTED;
            return Err.OK;
        }

        public static uint PrintMF(Trx x)
        {
            if (x.MF) return Err.ALREADY_PRINTED;
            if (!x.BeforeMF) return Err.NOT_PAID;
            x.EJNo = ++EJNo;
            if ((x.TicketOptions & (uint)TTicketOptions_new.EticketUploadAndQr) != 0) Print(x, "[QR] E-BELGE " + Hex(x.Uid, 12));
            Print(x, Row("Z NO: " + x.ZNo.ToString("0000"), "EKU NO: " + x.EJNo.ToString("0000")), Center(IsFiscal(x.Type) ? "MF " + Serial : "MALI DEGERI YOKTUR"));
            x.MF = true;
            x.Flags |= (uint)ETransactionFlags.FLG_XTRANS_TICKET_FOOTER_MF_PRINTED;
            if (x.Payments.Any(p => p.typeOfPayment == (ulong)EPaymentMethod.PAYMENT_CASH_TL || p.typeOfPayment == (ulong)EPaymentMethod.REVERSE_PAYMENT_CASH)) { DrawerOpen = true; DrawerOpened++; }
            Today.Add(x);
            Archive(x);
            return Err.OK;
        }

        static void Archive(Trx x)
        {
            if (x.EJNo == 0) x.EJNo = ++EJNo;
            Completed.Add(x);
            Eku.Add(new Doc { ZNo = x.ZNo, FNo = x.FNo, EJNo = x.EJNo, Type = x.Type, Time = x.Time, Lines = x.Lines.ToList() });
        }

        public static void Snapshot(Trx x, ref ST_TICKET t, bool full)
        {
            if (t == null) t = new ST_TICKET();
            full |= (x.Options & (ulong)EFunctionCodes.FC_FP3_GET_TICKET) != 0;
            t.ticketType = (byte)x.Type; t.CurrencyProfileIndex = x.Profile; t.ZNo = x.ZNo; t.FNo = x.FNo; t.EJNo = x.EJNo;
            t.TransactionFlags = x.Flags | (x.Online != null || x.TaxFree != null ? (uint)ETrxFlags.FLAG_ISSUANCE_OF_REBATE : 0);
            t.OptionFlags = x.Options; t.szTicketDate = x.Time.ToString("yyMMdd"); t.szTicketTime = x.Time.ToString("HHmmss");
            t.uniqueId = (byte[])x.Uid.Clone();
            t.TotalReceiptAmount = x.Type == (int)TTicketType.TPayment ? 0 : x.Total; t.TotalReceiptTax = x.Tax; t.TotalReceiptDiscount = x.Discount;
            t.TotalReceiptIncrement = x.Increment; t.TotalReceiptItemCancel = x.ItemCancel; t.TotalReceiptPayment = x.Paid;
            t.TotalReceiptReversedPayment = x.Reversed; t.KatkiPayiAmount = x.Katki; t.KasaAvansAmount = x.KasaAvans; t.KasaPaymentAmount = x.KasaPayment;
            t.CashBackAmount = x.CashBack; t.invoiceAmount = x.InvoiceAmount;
            t.TaxFreeCalculated = x.TaxFree != null || x.Type == (int)TTicketType.TTaxFree ? x.Tax : 0; t.TaxFreeRefund = x.TaxFreeRefund;
            t.LastPaymentErrorCode = x.LastErrCode; t.LastPaymentErrorMsg = x.LastErrMsg;
            t.SaleInfo = new ST_SALEINFO[Math.Max(ST_TICKET.MaxItems, x.Items.Count)];
            for (int i = 0; i < x.Items.Count; i++) t.SaleInfo[i] = x.Items[i].S;
            t.totalNumberOfItems = t.numberOfItemsInThis = (ushort)x.Items.Count;
            t.stPayment = new ST_PAYMENT_INFO[Math.Max(ST_TICKET.MaxPayments, x.Payments.Count)];
            x.Payments.CopyTo(t.stPayment);
            t.totalNumberOfPayments = t.numberOfPaymentsInThis = (ushort)x.Payments.Count;
            t.stLoyaltyService = new ST_LOYALTY_SERVICE_INFO[Math.Max(ST_TICKET.MaxLoyalty, x.Loyalty.Count)];
            x.Loyalty.CopyTo(t.stLoyaltyService);
            t.numberOfLoyaltyInThis = (ushort)x.Loyalty.Count;
            int from = full ? 0 : Math.Min(x.Delivered, x.Lines.Count);
            t.stPrinterCopy = new ST_PRINTER_COPY[Math.Max(ST_TICKET.MaxLines, x.Lines.Count)];
            for (int i = from; i < x.Lines.Count; i++) t.stPrinterCopy[i - from] = new ST_PRINTER_COPY { line = x.Lines[i] };
            t.totalNumberOfPrinterLines = (ushort)x.Lines.Count; t.numberOfPrinterLinesInThis = (ushort)(x.Lines.Count - from);
            x.Delivered = x.Lines.Count;
        }
        #endregion

        #region reports
        /// <summary>Totals since the last Z report.</summary>
        internal class Day
        {
            public long[] Sale = new long[8], SaleTax = new long[8];
            public long Refund, RefundTax, InvoiceSale, InvoiceTax, Katki, Discount, Increment, ItemCancel, KasaAvans, KasaPayment, Seats;
            public uint Receipts, Cancelled, CancelledAmount;
            public Z_invoice Invoice;
            public ST_OKC_Belge Belge;
            public Dictionary<int, long[]> Info = new Dictionary<int, long[]>();
            public Dictionary<ulong, long[]> Payments = new Dictionary<ulong, long[]>();

            public void Add(Trx x)
            {
                bool invoice = x.Invoice != null || x.Online != null || x.Type == (int)TTicketType.TInvoice;
                if (x.Type == (int)TTicketType.TRefund) { Refund += x.Total; RefundTax += x.Tax; }
                else if (invoice)
                {
                    long amount = x.Total + x.InvoiceAmount;
                    InvoiceSale += amount; InvoiceTax += x.Tax; Invoice.TotalAmount += amount;
                    if (x.Online != null) Invoice.e_invoiceTotalAmount += amount; else Invoice.classicTotalAmount += amount;
                    if (x.Payments.Any(p => p.typeOfPayment == (ulong)EPaymentMethod.PAYMENT_CASH_TL)) Invoice.cashTotalAmount += amount; else Invoice.creditTotalAmount += amount;
                }
                else foreach (var i in x.Items.Where(i => !i.Matrahsiz))
                    {
                        int g = Array.IndexOf(TaxRates, i.S.TaxRate); if (g < 0) g = 0;
                        Sale[g] += i.Net; SaleTax[g] += i.Tax;
                    }
                if (IsFiscal(x.Type)) Receipts++;
                if (!IsFiscal(x.Type) || invoice)
                {
                    if (!Info.TryGetValue(x.Type, out var v)) Info[x.Type] = v = new long[2];
                    v[0]++; v[1] += x.Due;
                }
                Katki += x.Katki; Discount += x.Discount; Increment += x.Increment; ItemCancel += x.ItemCancel;
                KasaAvans += x.KasaAvans; KasaPayment += x.KasaPayment; Seats += x.Items.Count(i => i.S.ItemType == (byte)EItemType.ITEM_TYPE_TICKET);
                foreach (var p in x.Payments)
                {
                    if (!Payments.TryGetValue(p.typeOfPayment, out var v)) Payments[p.typeOfPayment] = v = new long[2];
                    v[0]++; v[1] += p.payAmount;
                }
            }
        }

        static ST_BilgiFisi Info(Day d, TTicketType t) => d.Info.TryGetValue((int)t, out var v)
            ? new ST_BilgiFisi { Adedi = v[0].ToString(), ToplamTutari = v[1].ToString() } : new ST_BilgiFisi { Adedi = "0", ToplamTutari = "0" };
        static ST_OKC_BelgeTipi Kind(Day d, TTicketType t, long tax) { var i = Info(d, t); return new ST_OKC_BelgeTipi { ToplamAdedi = i.Adedi, SatisTutariToplami = i.ToplamTutari, KDV_Toplami = tax.ToString() }; }

        public static ST_Z_REPORT Summary(Day d)
        {
            var z = new ST_Z_REPORT { ZNo = (ushort)ZNo, FNo = (ushort)FNo, EJNo = EJNo, szDate = DateTime.Now.ToString("ddMMyy"), szTime = DateTime.Now.ToString("HHmmss"),
                cancelledCount = d.Cancelled, cancelledAmount = d.CancelledAmount, itemCancelAmount = (uint)d.ItemCancel, discountAmount = (uint)d.Discount,
                incrementAmount = (uint)d.Increment, kasaAvansAmount = (uint)d.KasaAvans, kasaPaymentAmount = (uint)d.KasaPayment, katkiPayiAmount = (uint)d.Katki,
                stInvoice = d.Invoice };
            z.stSale = new Z_sale { totalAmount = d.Sale.Sum(), totalTax = d.SaleTax.Sum(), KoltukSayisi = (ushort)d.Seats };
            z.stRefund = new Z_refund { totalAmount = d.Refund, totalTax = d.RefundTax };
            z.stInvoiceSale = new Z_invoiceSale { totalAmount = d.InvoiceSale, totalTax = d.InvoiceTax };
            for (int g = 0; g < 8; g++)
                z.stKDV[g] = new ST_KDV_Grubu { VergiOrani = (TaxRates[g] / 100.0).ToString("0.##"), VergiToplamTutari = d.Sale[g].ToString(), VergiToplamKDV = d.SaleTax[g].ToString() };
            z.stBelge.stOKCFisi = new ST_OKC_BelgeTipi { ToplamAdedi = d.Receipts.ToString(), SatisTutariToplami = z.stSale.totalAmount.ToString(), KDV_Toplami = z.stSale.totalTax.ToString() };
            z.stBelge.stBilgiFisleri = new ST_BilgiFisleri { stFatura = Info(d, TTicketType.TInvoice), stYemekceki = Info(d, TTicketType.TYemekceki),
                stOtopark = Info(d, TTicketType.TOtopark), stCariHesap = Info(d, TTicketType.TCariHesap), stAvans = Info(d, TTicketType.TAvans),
                stFaturaTahsilat = Info(d, TTicketType.TKasaAvans) };
            z.stBelge.stDiger = new ST_Diger { stFatura = Kind(d, TTicketType.TInvoice, d.InvoiceTax), stSMM = Kind(d, TTicketType.TSerbestMeslekMakbuzu, 0),
                stGiderPusulasi = Kind(d, TTicketType.TGiderPusulasi, 0), stMM = Kind(d, TTicketType.T_E_IrsaliyeBilgi, 0), stBilet = Kind(d, TTicketType.T_E_BiletBilgi, 0) };
            z.stPayments = d.Payments.Select(p => new ST_Z_PAYMENT { type = p.Key, name = PaymentName(p.Key), count = (uint)p.Value[0], amount = (uint)p.Value[1] }).ToArray();
            z.cumulativeAmount = CumAmount + z.stSale.totalAmount + d.InvoiceSale; z.cumulativeTax = CumTax + z.stSale.totalTax + d.InvoiceTax;
            return z;
        }

        public static List<string> ReportLines(string title, ST_Z_REPORT z)
        {
            var l = new List<string> { Center(title), Row("TARIH: " + DateTime.Now.ToString("dd.MM.yyyy"), "SAAT: " + DateTime.Now.ToString("HH:mm")),
                Row("Z NO: " + z.ZNo.ToString("0000"), "FIS SAYISI: " + z.stBelge.stOKCFisi.ToplamAdedi) };
            for (int g = 0; g < 8; g++)
                if (z.stKDV[g].VergiToplamTutari != "0") l.Add(Row("%" + z.stKDV[g].VergiOrani + " " + Money(long.Parse(z.stKDV[g].VergiToplamTutari)), "KDV " + Money(long.Parse(z.stKDV[g].VergiToplamKDV))));
            l.Add(Row("TOPLAM", Money(z.stSale.totalAmount))); l.Add(Row("TOPKDV", Money(z.stSale.totalTax)));
            if (z.stRefund.totalAmount != 0) l.Add(Row("IADE", Money(z.stRefund.totalAmount)));
            if (z.stInvoiceSale.totalAmount != 0) l.Add(Row("FATURALI SATIS", Money(z.stInvoiceSale.totalAmount)));
            if (z.cancelledCount != 0) l.Add(Row("IPTAL FIS " + z.cancelledCount, Money(z.cancelledAmount)));
            foreach (var p in z.stPayments) l.Add(Row(p.name + " " + p.count, Money(p.amount)));
            l.Add(Row("KUMULATIF TOPLAM", Money(z.cumulativeAmount)));
            return l;
        }

        /// <summary>Reports go to the journal with type 100 + function code; receipts keep their ticket type.</summary>
        static void Journal(int code, List<string> lines) => Eku.Add(new Doc { ZNo = ZNo, FNo = FNo, EJNo = ++EJNo, Type = 100 + code, Time = DateTime.Now, Lines = lines });

        public static uint Report(uint h, int code, ST_FUNCTION_PARAMETERS p)
        {
            uint r = CheckIface(h);
            if (r != 0) return r;
            var f = (FunctionFlags)code;
            if (f == FunctionFlags.GMP_EXT_DEVICE_FUNC_BIT_Z_RAPOR || f == FunctionFlags.GMP_EXT_DEVICE_FUNC_BIT_MALI_RAPOR || f == FunctionFlags.GMP_EXT_DEVICE_FUNC_BIT_MALI_KUMULATIF)
            {
                r = Pass(p.Password.supervisor);
                if (r != 0) return r;
            }
            if (AnyOpen()) return Err.UNFINISHED;
            List<string> lines;
            switch (f)
            {
                case FunctionFlags.GMP_EXT_DEVICE_FUNC_BIT_Z_RAPOR:
                    var z = Summary(Today);
                    Journal(code, ReportLines("Z RAPORU", z));
                    z.EJNo = EJNo;
                    ZReports.Add(z);
                    CumAmount = z.cumulativeAmount; CumTax = z.cumulativeTax;
                    ZNo++; FNo = 0; Today = new Day(); LastZ = DateTime.Now;
                    return Err.OK;
                case FunctionFlags.GMP_EXT_DEVICE_FUNC_BIT_KASIYER_SEC:
                    var cashier = Cashiers.FirstOrDefault(c => CashierPasswords[c.index] == p.Password.cashier);
                    if (cashier == null) return Err.PASSWORD;
                    ActiveCashier = cashier.index;
                    return Err.OK;
                case FunctionFlags.GMP_EXT_DEVICE_FUNC_BIT_KASIYER_LOGOUT:
                    ActiveCashier = 0;
                    return Err.OK;
                case FunctionFlags.GMP_EXT_DEVICE_FUNC_BIT_X_RAPOR:
                    Journal(code, ReportLines("X RAPORU", Summary(Today)));
                    return Err.OK;
                case FunctionFlags.GMP_EXT_DEVICE_FUNC_BIT_MALI_RAPOR:
                case FunctionFlags.GMP_EXT_DEVICE_FUNC_BIT_MALI_KUMULATIF:
                    var zs = f == FunctionFlags.GMP_EXT_DEVICE_FUNC_BIT_MALI_KUMULATIF ? ZReports : ZReports.Where(zr => InZ(Parse(zr.szDate, zr.szTime), p, zr.ZNo)).ToList();
                    if (zs.Count == 0) return Err.NO_RECORD;
                    lines = new List<string> { Center(f == FunctionFlags.GMP_EXT_DEVICE_FUNC_BIT_MALI_RAPOR ? "MALI RAPOR" : "KUMULATIF RAPOR"), Row("Z NO " + zs.First().ZNo, "- " + zs.Last().ZNo) };
                    lines.Add(Row("TOPLAM", Money(zs.Sum(zr => zr.stSale.totalAmount + zr.stInvoiceSale.totalAmount))));
                    lines.Add(Row("TOPKDV", Money(zs.Sum(zr => zr.stSale.totalTax + zr.stInvoiceSale.totalTax))));
                    Journal(code, lines);
                    return Err.OK;
                case FunctionFlags.GMP_EXT_DEVICE_FUNC_BIT_EKU_RAPOR:
                    Journal(code, new List<string> { Center("EKU BILGI RAPORU"), Row("KAYIT SAYISI", Eku.Count.ToString()), Row("KULLANILAN", EkuUsed() + " BYTE") });
                    return Err.OK;
                case FunctionFlags.GMP_EXT_DEVICE_FUNC_EKU_RAPOR_SON_FIS_KOPYA:
                case FunctionFlags.GMP_EXT_DEVICE_FUNC_EKU_RAPOR_SON_KOPYA:
                case FunctionFlags.GMP_EXT_DEVICE_FUNC_EKU_RAPOR_IKI_Z_ARASI:
                case FunctionFlags.GMP_EXT_DEVICE_FUNC_EKU_RAPOR_IKI_TARIH_ARASI:
                case FunctionFlags.GMP_EXT_DEVICE_FUNC_EKU_RAPOR_FISTEN_FISE:
                case FunctionFlags.GMP_EXT_DEVICE_FUNC_EKU_RAPOR_Z_KOPYA:
                case FunctionFlags.GMP_EXT_DEVICE_FUNC_EKU_RAPOR_DETAIL:
                case FunctionFlags.GMP_EXT_DEVICE_FUNC_EKU_RAPOR_SUMMARY:
                    IEnumerable<Doc> docs;
                    switch (f)
                    {
                        case FunctionFlags.GMP_EXT_DEVICE_FUNC_EKU_RAPOR_SON_FIS_KOPYA: docs = Eku.Where(d => d.Type < 100).Reverse().Take(1); break;
                        case FunctionFlags.GMP_EXT_DEVICE_FUNC_EKU_RAPOR_SON_KOPYA: docs = Eku.Skip(Math.Max(0, Eku.Count - 1)); break;
                        case FunctionFlags.GMP_EXT_DEVICE_FUNC_EKU_RAPOR_FISTEN_FISE:
                            docs = Eku.Where(d => d.ZNo == p.start.ZNo && d.FNo >= p.start.FNo && d.FNo <= p.finish.FNo && d.Type < 100); break;
                        case FunctionFlags.GMP_EXT_DEVICE_FUNC_EKU_RAPOR_Z_KOPYA: docs = Eku.Where(d => d.Type == 100 + (int)FunctionFlags.GMP_EXT_DEVICE_FUNC_BIT_Z_RAPOR && d.ZNo == p.start.ZNo); break;
                        default: docs = Eku.Where(d => InZ(d.Time, p, d.ZNo)); break;
                    }
                    var list = docs.ToList();
                    if (list.Count == 0) return Err.NO_RECORD;
                    lines = new List<string> { Center("EKU RAPORU") };
                    foreach (var d in list)
                        if (f == FunctionFlags.GMP_EXT_DEVICE_FUNC_EKU_RAPOR_SUMMARY) lines.Add(Row("Z " + d.ZNo + " F " + d.FNo + " EKU " + d.EJNo, d.Time.ToString("dd.MM.yy HH:mm")));
                        else { lines.Add(Row("EKU NO: " + d.EJNo, d.Time.ToString("dd.MM.yy HH:mm"))); lines.AddRange(d.Lines); }
                    Journal(code, lines);
                    return Err.OK;
                default:
                    return Err.PARAM;
            }
        }

        public static DateTime Parse(string ddMMyy, string hhmmss)
        {
            DateTime.TryParseExact(ddMMyy + hhmmss, "ddMMyyHHmmss", null, System.Globalization.DateTimeStyles.None, out var t);
            return t;
        }
        public static uint EkuUsed() => (uint)Eku.Sum(d => d.Lines.Sum(l => l.Length + 1) + 16);
        #endregion
    }
}
