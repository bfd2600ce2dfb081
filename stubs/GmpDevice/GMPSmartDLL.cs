// Stand-in for the native GMP fiscal device DLL: the functions GmpSampleSim calls on GMPSmartDLL
// and Json_GMPSmartDLL, answered by the simulated ECR in GmpDevice.cs. Timeouts are accepted and
// ignored, as the simulated device answers at once. The batch encoders (prepare_*) write one TLV
// per command (tag 0xDF8Axx, two-byte length, the arguments as JSON); FP3_MultipleCommand runs them.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using TeldeBex.GmpSampleSim;

namespace GmpSampleSim
{
    public static class GMPSmartDLL
    {
        public const uint E_GMP_RET_OK = 0, E_GMP_ERR_COMMON = Err.COMMON, E_GMP_ERR_INCOMPLETE_TRANSACTION = Err.UNFINISHED,
            GMP_DEFAULT_TIMEOUT = 10000, CMD_TYPE_ALL = 0xFF8A89;
        public const int GMP_UNIQUE_ID_SIZE = 24;

        #region version, interfaces, pairing state
        public static uint GMP_GetDllVersion(byte[] version) => Put(version, Ecr.Version);

        public static uint FP3_GetInterfaceHandleList(uint[] list, uint max)
        {
            uint n = 0;
            foreach (var h in Ecr.Ifaces.Keys.Take((int)Math.Min(max, (uint)list.Length))) list[n++] = h;
            return n;
        }

        public static uint FP3_GetInterfaceID(uint h, byte[] id, uint len) =>
            Ecr.Ifaces.TryGetValue(h, out var i) ? Put(id, i.Id, (int)len) : Err.INTERFACE;

        public static uint FP3_GetInterfaceHandleByID(ref uint h, byte[] id)
        {
            string s = Ecr.Str(id);
            var i = Ecr.Ifaces.Values.FirstOrDefault(x => x.Id == s || x.Id.StartsWith(s + ":"));
            if (i == null) return Err.INTERFACE;
            h = i.Handle;
            return Err.OK;
        }

        public static uint FP3_IsGmpPairingDone(uint h) => Ecr.Ifaces.TryGetValue(h, out var i) && i.Paired ? 1u : 0u;
        public static uint FP3_Ping(uint h, uint timeout) => Ecr.CheckIface(h, false);
        public static uint FiscalPrinter_GetHandle() => Ecr.Ifaces.Values.FirstOrDefault(i => i.Paired)?.Handle ?? 0;

        /// <summary>A 16-digit id for a bank payment (date, time and a counter), NUL-terminated.</summary>
        public static uint GenerateUniqueID(byte[] buffer) => Put(buffer, DateTime.Now.ToString("yyMMddHHmmss") + (++Ecr.UidCounter % 10000).ToString("0000"));

        public static uint GetErrorMessage(uint code, byte[] buffer) => Put(buffer, Err.Text(code));

        static uint Put(byte[] buffer, string text, int max = -1)
        {
            if (buffer == null) return Err.PARAM;
            var b = Encoding.UTF8.GetBytes(text);
            int n = Math.Min(b.Length, (max < 0 ? buffer.Length : Math.Min(max, buffer.Length)) - 1);
            Array.Clear(buffer, 0, buffer.Length);
            if (n > 0) Array.Copy(b, buffer, n);
            return Err.OK;
        }
        #endregion

        #region transaction
        public static uint FP3_Start(uint h, ref ulong trxHandle, byte isBackground, byte[] uniqueId, uint uniqueIdLenOrOptions, byte[] tsmSign,
            int tsmSignLen, byte[] sessionInfo, int sessionInfoLen, uint timeout) =>
            Ecr.Start(h, ref trxHandle, isBackground, uniqueId, uniqueIdLenOrOptions);

        public static uint FP3_TicketHeader(uint h, ulong t, TTicketType type, uint timeout) =>
            Ecr.Open(h, t, out var x) is var r && r != 0 ? r : Ecr.Header(x, (int)type);

        public static uint FP3_OptionFlags(uint h, ulong t, ref ulong active, ulong set, ulong clear, uint timeout)
        {
            uint r = Ecr.Find(h, t, out var x);
            if (r != 0) return r;
            x.Options = (x.Options | set) & ~clear;
            active = x.Options;
            return Err.OK;
        }

        public static uint FP3_PrintTotalsAndPayments(uint h, ulong t, uint timeout) => Printed(h, t, Ecr.PrintTotals);
        public static uint FP3_PrintBeforeMF(uint h, ulong t, uint timeout) => Printed(h, t, Ecr.PrintBeforeMF);
        public static uint FP3_PrintMF(uint h, ulong t, uint timeout) => Printed(h, t, Ecr.PrintMF);
        static uint Printed(uint h, ulong t, Func<Trx, uint> print) => Ecr.Find(h, t, out var x) is var r && r != 0 ? r : x.Voided ? Err.COMPLETED : print(x);

        public static uint FP3_Close(uint h, ulong t, uint timeout) => Ecr.Close(h, t);

        public static uint FP3_FunctionLoadBackGroundHandleToFront(uint h, ulong t, uint timeout)
        {
            uint r = Ecr.Open(h, t, out var x);
            if (r != 0) return r;
            if (x.Background && Ecr.Handles.Values.Any(o => o != x && o.Iface == h && !o.Background && !o.Done && !o.Empty)) return Err.UNFINISHED;
            x.Background = false;
            return Err.OK;
        }
        #endregion

        #region device functions
        public static uint FP3_FunctionCreateUniqueId(uint h, byte[] uniqueId, uint timeout)
        {
            uint r = Ecr.CheckIface(h);
            if (r == 0) Array.Copy(Ecr.NewUid(), uniqueId, Math.Min(24, uniqueId.Length));
            return r;
        }

        public static uint FP3_FunctionOpenDrawer(uint h) { uint r = Ecr.CheckIface(h); if (r == 0) { Ecr.DrawerOpen = true; Ecr.DrawerOpened++; } return r; }
        public static uint FP3_FunctionNTP_Check(uint h) { uint r = Ecr.CheckIface(h); if (r == 0) Ecr.LastNtp = DateTime.Now; return r; }
        public static uint FP3_FunctionPaperEject(uint h) => Ecr.CheckIface(h) is var r && r != 0 ? r : Ecr.AnyOpen(h) ? Err.BUSY : Err.OK;
        public static uint FP3_FunctionBankingParameter(uint h, uint timeout) => LoadParameters(h, "BANKA", Ecr.BankApps.Select(a => a.Name));
        public static uint FP3_FunctionEcrParameter(uint h, uint timeout) => LoadParameters(h, "OKC", new[] { Ecr.Serial });

        static uint LoadParameters(uint h, string what, IEnumerable<string> names)
        {
            uint r = Ecr.CheckIface(h);
            if (r != 0) return r;
            if (Ecr.AnyOpen()) return Err.UNFINISHED;
            Ecr.ParamLoads++;
            Ecr.Eku.Add(new Doc { ZNo = Ecr.ZNo, FNo = Ecr.FNo, EJNo = ++Ecr.EJNo, Type = 200, Time = DateTime.Now,
                Lines = new[] { Ecr.Center(what + " PARAMETRE YUKLEME") }.Concat(names.Select(n => Ecr.Row(n, "BASARILI"))).ToList() });
            return Err.OK;
        }

        /// <summary>Shows a message on the device screen; the answer is the first key allowed by the mask.</summary>
        public static uint FP3_GetDialogInput_MsgBox(uint h, ref uint pressedKey, int allowedKeys, byte[] inputData, byte[] message, int type, int buttons, uint timeout)
        {
            uint r = Ecr.CheckIface(h);
            if (r != 0) return r;
            if (allowedKeys == 0) return Err.PARAM;
            Ecr.Display.Add(Ecr.Str(message) + (inputData != null ? " [" + Ecr.Str(inputData) + "]" : ""));
            int k = 0;
            while ((allowedKeys & (1 << k)) == 0) k++;
            pressedKey = (uint)(k + 1);
            return Err.OK;
        }

        public static uint FP3_GetTlvData(uint h, uint tag, byte[] data, short max, ref short len)
        {
            uint r = Ecr.CheckIface(h, false);
            if (r != 0) return r;
            byte[] v;
            if (tag == Ecr.TagConn)
            {
                bool flight = Ecr.Tlv[Ecr.TagFlight][0] == 1; int s = Ecr.Tlv[Ecr.TagScenario][0];
                v = new[] { (byte)((flight ? 1 : 0) | (!flight && s >= 2 ? 2 : 0) | (s != 2 ? 4 : 0)) };
            }
            else if (tag == Ecr.TagDrawer) v = new[] { (byte)(Ecr.DrawerOpen ? 1 : 0) };
            else if (!Ecr.Tlv.TryGetValue(tag, out v)) return Err.TLV_TAG;
            if (v.Length > max || v.Length > data.Length) return Err.PARAM;
            Array.Copy(v, data, v.Length);
            len = (short)v.Length;
            return Err.OK;
        }

        public static uint FP3_SetTlvData(uint h, uint tag, byte[] data, ushort len)
        {
            uint r = Ecr.CheckIface(h, false);
            if (r != 0) return r;
            var v = data.Take(len).ToArray();
            bool ok;
            switch (tag)
            {
                case Ecr.TagFlight: ok = len == 1 && v[0] <= 1; break;
                case Ecr.TagScenario: ok = len == 1 && v[0] >= 1 && v[0] <= 3; break;
                case Ecr.TagStandby: ok = len == 2; break;
                case Ecr.TagLimit: ok = len == 6 && Ecr.Hex(v).All(char.IsDigit); break;
                case Ecr.TagPciReset: ok = len == 2 && Ecr.Hex(v).All(char.IsDigit) && v[0] < 0x24 && v[1] < 0x60; break;
                case Ecr.TagRestrict: ok = len == 1 && v[0] < 32; break;
                case Ecr.TagSlipCopies: ok = len == 1 && v[0] <= 3; break;
                case Ecr.TagSlipText: ok = len <= 128 && Ecr.Str(v).Split('\n').All(l => l.Length <= Ecr.Width); break;
                case Ecr.TagUserData: ok = len <= 256; break;
                case Ecr.TagConn: case Ecr.TagDrawer: return Err.NOT_ALLOWED;
                default: return Err.TLV_TAG;
            }
            if (!ok) return Err.PARAM;
            Ecr.Tlv[tag] = v;
            return Err.OK;
        }

        /// <summary>Prints on the front station (slip) printer; the text of the command goes to its paper.</summary>
        public static uint FP3_SendFrontStationPrintEx(uint h, ulong t, byte[] command, int length, byte[] response, ref ushort responseLen, uint timeout, uint waitTimeout)
        {
            uint r = Ecr.CheckIface(h);
            if (r != 0) return r;
            if (command == null || length <= 0 || length > command.Length) return Err.PARAM;
            int start = 0;
            while (start < length && (command[start] < 0x20 || command[start] > 0x7E) && command[start] != 0xC3 && command[start] != 0xC4 && command[start] != 0xC5) start++;
            string text = start < length ? Encoding.UTF8.GetString(command, start, length - start).TrimEnd('\n', '\r') : "";
            if (text != "") Ecr.FrontStation.Add(text);
            if (response != null && response.Length > 0) { response[0] = 0; responseLen = 1; }
            return Err.OK;
        }

        public static uint FP3_FileSystem_DirChange(uint h, string dir)
        {
            uint r = Ecr.CheckIface(h);
            if (r != 0) return r;
            dir = (dir ?? "").TrimEnd('\0').Trim();
            if (!Ecr.Dirs.Contains(dir)) return Err.FILE;
            Ecr.CurrentDir = dir;
            return Err.OK;
        }

        public static uint FP3_FileSystem_FileWrite(uint h, byte[] fileName, int offset, int hostOffset, byte[] data, short length)
        {
            uint r = Ecr.CheckIface(h);
            if (r != 0) return r;
            string path = Ecr.Str(fileName);
            int slash = path.LastIndexOf('/');
            if (slash <= 0 || !Ecr.Dirs.Contains(path.Substring(0, slash)) || slash == path.Length - 1) return Err.FILE;
            if (length < 0 || length > 1024 || length > data.Length || offset < 0) return Err.PARAM;
            Ecr.Files.TryGetValue(path, out var old);
            old = old ?? new byte[0];
            if (offset > old.Length || offset + length > 256 * 1024) return Err.FILE;
            var b = new byte[Math.Max(old.Length, offset + length)];
            Array.Copy(old, b, old.Length);
            Array.Copy(data, 0, b, offset, length);
            Ecr.Files[path] = b;
            return Err.OK;
        }
        #endregion

        #region TLV codec
        /// <summary>Writes tag (1-3 bytes), a two-byte big-endian length and the value; returns the bytes written.</summary>
        public static int gmpSetTLV_HL(byte[] buffer, int offset, uint tag, byte[] value, ushort length)
        {
            int n = offset;
            if (tag > 0xFFFF) buffer[n++] = (byte)(tag >> 16);
            if (tag > 0xFF) buffer[n++] = (byte)(tag >> 8);
            buffer[n++] = (byte)tag;
            buffer[n++] = (byte)(length >> 8);
            buffer[n++] = (byte)length;
            Buffer.BlockCopy(value, 0, buffer, n, length);
            return n + length - offset;
        }

        /// <summary>A first byte with its low five bits set starts a longer tag; a following byte with bit 8 set adds a third.</summary>
        public static ushort gmpReadTLVtag(ref uint tag, byte[] buffer, ushort offset)
        {
            int n = offset;
            tag = buffer[n++];
            if ((tag & 0x1F) == 0x1F)
            {
                tag = tag << 8 | buffer[n++];
                if ((tag & 0x80) != 0) tag = tag << 8 | buffer[n++];
            }
            return (ushort)(n - offset);
        }

        public static ushort gmpReadTLVlen_HL(ref ushort length, byte[] buffer, ushort offset)
        {
            length = (ushort)(buffer[offset] << 8 | buffer[offset + 1]);
            return 2;
        }
        #endregion

        #region batch encoders
        internal enum Cmd : uint
        {
            Start = 0xDF8A01, TicketHeader, ItemSale, Pretotal, Payment, PrintTotals, PrintBeforeMF, PrintMF, Close, VoidAll, VoidItem, VoidPayment,
            Plus, Minus, Inc, Dec, KasaAvans, JumpToECR, OptionFlags, SetTaxFree, SetTaxFreeRefundAmount, ReversePayment, SetInvoice, SetOnlineInvoice,
            SetTaxFreeInfo, SendEBilet, SendEIrsaliyeInfo, SendSMMData, SendGiderPusulasi, PrintUserMessage, PrintUserMessage_Ex
        }

        internal static int Prepare(byte[] buffer, int bufferLen, Cmd cmd, object args)
        {
            var v = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(args, new JsonSerializerSettings { DefaultValueHandling = DefaultValueHandling.Ignore }));
            if (buffer == null || v.Length + 5 > Math.Min(bufferLen, buffer.Length)) return 0;
            return gmpSetTLV_HL(buffer, 0, (uint)cmd, v, (ushort)v.Length);
        }

        public static int prepare_Start(byte[] b, int len, byte[] uniqueId, int uniqueIdLen, byte[] tsmSign, int tsmSignLen, byte[] sessionInfo, int sessionInfoLen) =>
            Prepare(b, len, Cmd.Start, new object[] { uniqueId?.Take(Math.Min(uniqueIdLen, uniqueId.Length)).ToArray() });
        public static int prepare_TicketHeader(byte[] b, int len, TTicketType type) => Prepare(b, len, Cmd.TicketHeader, new object[] { (int)type });
        public static int prepare_Pretotal(byte[] b, int len) => Prepare(b, len, Cmd.Pretotal, new object[0]);
        public static int prepare_PrintTotalsAndPayments(byte[] b, int len) => Prepare(b, len, Cmd.PrintTotals, new object[0]);
        public static int prepare_PrintBeforeMF(byte[] b, int len) => Prepare(b, len, Cmd.PrintBeforeMF, new object[0]);
        public static int prepare_PrintMF(byte[] b, int len) => Prepare(b, len, Cmd.PrintMF, new object[0]);
        public static int prepare_Close(byte[] b, int len) => Prepare(b, len, Cmd.Close, new object[0]);
        public static int prepare_VoidAll(byte[] b, int len) => Prepare(b, len, Cmd.VoidAll, new object[0]);
        public static int prepare_VoidItem(byte[] b, int len, ushort index, ulong quantity, int flag) => Prepare(b, len, Cmd.VoidItem, new object[] { index, quantity, flag });
        public static int prepare_VoidPayment(byte[] b, int len, ushort index) => Prepare(b, len, Cmd.VoidPayment, new object[] { index });
        public static int prepare_Plus_Ex(byte[] b, int len, int amount, byte[] message, ushort itemNo) => Prepare(b, len, Cmd.Plus, new object[] { amount, Ecr.Str(message), itemNo });
        public static int prepare_Minus_Ex(byte[] b, int len, int amount, byte[] message, ushort itemNo) => Prepare(b, len, Cmd.Minus, new object[] { amount, Ecr.Str(message), itemNo });
        public static int prepare_Inc(byte[] b, int len, byte rate, ushort itemNo) => Prepare(b, len, Cmd.Inc, new object[] { rate, itemNo });
        public static int prepare_Dec(byte[] b, int len, byte rate, ushort itemNo) => Prepare(b, len, Cmd.Dec, new object[] { rate, itemNo });
        public static int prepare_KasaAvans(byte[] b, int len, int amount, string name, string tckn, string vkn) => Prepare(b, len, Cmd.KasaAvans, new object[] { amount, name, tckn, vkn });
        public static int prepare_JumpToECR(byte[] b, int len, ulong options) => Prepare(b, len, Cmd.JumpToECR, new object[] { options });
        public static int prepare_OptionFlags(byte[] b, int len, ulong set, ulong clear) => Prepare(b, len, Cmd.OptionFlags, new object[] { set, clear });
        public static int prepare_SetTaxFree(byte[] b, int len, int flag, string name, string surname, string id, string city, string country) =>
            Prepare(b, len, Cmd.SetTaxFree, new object[] { flag, name, surname, id, city, country });
        public static int prepare_SetTaxFreeRefundAmount(byte[] b, int len, int amount, ushort currency) => Prepare(b, len, Cmd.SetTaxFreeRefundAmount, new object[] { amount, currency });
        #endregion
    }

    public static class Json_GMPSmartDLL
    {
        /// <summary>Runs op on an open transaction and answers with the ticket (even after a refused step).</summary>
        static uint On(uint h, ulong t, ref ST_TICKET ticket, Func<Trx, uint> op, bool full = false)
        {
            uint r = Ecr.Open(h, t, out var x);
            if (x == null) return r;
            if (r == 0) r = op(x);
            Ecr.Snapshot(x, ref ticket, full);
            return r;
        }

        #region sale
        public static uint FP3_ItemSale(uint h, ulong t, ref ST_ITEM item, ref ST_TICKET ticket, uint timeout)
        {
            var it = item;
            return it == null ? Err.PARAM : On(h, t, ref ticket, x => Ecr.Sale(x, it));
        }

        public static uint FP3_GetTicket(uint h, ulong t, ref ST_TICKET ticket, uint timeout)
        {
            uint r = Ecr.Find(h, t, out var x);
            if (r == 0) Ecr.Snapshot(x, ref ticket, true);
            return r;
        }

        public static uint FP3_Pretotal(uint h, ulong t, ref ST_TICKET ticket, uint timeout) => On(h, t, ref ticket, x =>
        {
            if (x.Due == 0) return Err.CAN_NOT_TOTAL;
            Ecr.Print(x, Ecr.Row("ARA TOPLAM", Ecr.Money(x.Due)));
            return Err.OK;
        });

        public static uint FP3_VoidAll(uint h, ulong t, ref ST_TICKET ticket, uint timeout) => On(h, t, ref ticket, Ecr.VoidAll);

        public static uint FP3_VoidItem(uint h, ulong t, ushort index, ulong quantity, int flag, ref ST_TICKET ticket, uint timeout) =>
            On(h, t, ref ticket, x => Ecr.VoidItem(x, index, quantity));

        public static uint FP3_VoidPayment(uint h, ulong t, ushort index, ref ST_TICKET ticket, uint timeout) => On(h, t, ref ticket, x =>
        {
            if (x.TotalsPrinted) return Err.ALREADY_PRINTED;
            if (index >= x.Payments.Count) return TFltResult.OUT_OF_PAYMENT_INDEX_RANGE;
            var p = x.Payments[index];
            var bank = Ecr.BankLog.FirstOrDefault(l => !l.Voided && l.Auth == p.stBankPayment.authorizeCode && l.Stan == p.stBankPayment.stanNo && p.stBankPayment.authorizeCode != "");
            if (bank != null) bank.Voided = true;
            x.Payments.RemoveAt(index);
            x.CashBack = x.Paid > x.Due ? x.Paid - x.Due : 0;
            Ecr.Print(x, Ecr.Row("ODEME IPTAL " + p.paymentName, Ecr.Money(-p.payAmount)));
            return Err.OK;
        });

        public static uint FP3_Plus(uint h, ulong t, int amount, string message, ref ST_TICKET ticket, ushort itemNo, uint timeout) =>
            On(h, t, ref ticket, x => Ecr.Adjust(x, itemNo, 1, amount, 0, false, message, out _));
        public static uint FP3_Minus(uint h, ulong t, int amount, string message, ref ST_TICKET ticket, ushort itemNo, uint timeout) =>
            On(h, t, ref ticket, x => Ecr.Adjust(x, itemNo, -1, amount, 0, false, message, out _));

        public static uint FP3_Inc(uint h, ulong t, byte rate, string message, ref ST_TICKET ticket, ushort itemNo, ref int amount, uint timeout)
        {
            int result = 0;
            uint r = On(h, t, ref ticket, x => Ecr.Adjust(x, itemNo, 1, 0, rate, true, message, out result));
            if (r == 0) amount = result;
            return r;
        }

        public static uint FP3_Dec(uint h, ulong t, byte rate, string message, ref ST_TICKET ticket, ushort itemNo, ref int amount, uint timeout)
        {
            int result = 0;
            uint r = On(h, t, ref ticket, x => Ecr.Adjust(x, itemNo, -1, 0, rate, true, message, out result));
            if (r == 0) amount = result;
            return r;
        }

        public static uint FP3_Payment(uint h, ulong t, ref ST_PAYMENT_REQUEST request, ref ST_TICKET ticket, uint timeout)
        {
            var req = request;
            return req == null ? Err.PARAM : On(h, t, ref ticket, x => Ecr.Pay(x, req));
        }

        public static uint FP3_ReversePayment(uint h, ulong t, ref ST_PAYMENT_REQUEST request, int count, ref ST_TICKET ticket, uint timeout)
        {
            var req = request;
            return req == null || count < 1 ? (uint)EPaymentErrorCode.INVALID_INPUT : On(h, t, ref ticket, x => Ecr.Reverse(x, req));
        }

        static uint Amount(Trx x, TTicketType type, int amount, Action<uint> add)
        {
            uint r = Ecr.EnsureHeader(x, (int)type);
            if (r != 0) return r;
            if (x.Type != (int)type && !(type == TTicketType.TKasaAvans && x.Type == (int)TTicketType.TAvans)) return Err.TICKET_TYPE;
            if (x.Payments.Count > 0) return Err.PAYMENT_STARTED;
            if (amount <= 0) return Err.AMOUNT;
            add((uint)amount);
            return Err.OK;
        }

        public static uint FP3_KasaAvans(uint h, ulong t, int amount, ref ST_TICKET ticket, uint timeout) =>
            On(h, t, ref ticket, x => Amount(x, TTicketType.TKasaAvans, amount, a => { x.KasaAvans += a; Ecr.Print(x, Ecr.Row("KASA AVANS", Ecr.Money(a))); }));

        public static uint FP3_KasaPayment(uint h, ulong t, int amount, ref ST_TICKET ticket, uint timeout) =>
            On(h, t, ref ticket, x => Amount(x, TTicketType.TPayment, amount, a => { x.KasaPayment += a; Ecr.Print(x, Ecr.Row("KASA ODEME", Ecr.Money(a))); }));

        public static uint Json_FP3_CustomerAvans(uint h, ulong t, int amount, ref ST_TICKET ticket, string name, string tckn, string vkn, uint timeout) =>
            On(h, t, ref ticket, x => string.IsNullOrWhiteSpace(name) || string.IsNullOrWhiteSpace(tckn) && string.IsNullOrWhiteSpace(vkn) ? Err.PARAM
                : Amount(x, TTicketType.TAvans, amount, a => { x.KasaAvans += a; Ecr.Print(x, "MUSTERI: " + name, "TCKN/VKN: " + (tckn != "" ? tckn : vkn), Ecr.Row("AVANS", Ecr.Money(a))); }));

        public static uint Json_FP3_CariHesap(uint h, ulong t, int amount, ref ST_TICKET ticket, string name, string tckn, string vkn, string documentNo,
            string documentDate, uint timeout) =>
            On(h, t, ref ticket, x => string.IsNullOrWhiteSpace(name) || string.IsNullOrWhiteSpace(tckn) && string.IsNullOrWhiteSpace(vkn) || string.IsNullOrWhiteSpace(documentNo)
                || documentDate == null || documentDate.Length != 6 || !documentDate.All(char.IsDigit) ? Err.PARAM
                : Amount(x, TTicketType.TCariHesap, amount, a => { x.Extra += a; Ecr.Print(x, "CARI HESAP: " + name, "BELGE: " + documentNo + " " + documentDate, Ecr.Row("TAHSILAT", Ecr.Money(a))); }));

        /// <summary>The operator finishes the payment on the device: the rest is paid with the first kind the options allow.</summary>
        public static uint FP3_JumpToECR(uint h, ulong t, ulong options, ref ST_TICKET ticket, uint timeout) => On(h, t, ref ticket, x =>
        {
            uint r = Ecr.EnsureHeader(x);
            if (r != 0) return r;
            if (x.Settled >= x.Due) return Err.OK;
            var req = new ST_PAYMENT_REQUEST { payAmount = x.Due - x.Settled, payAmountCurrencyCode = 949 };
            if (x.Out) { req.typeOfPayment = (ulong)EPaymentMethod.REVERSE_PAYMENT_CASH; return (options & 0x20000) != 0 ? Err.PAYMENT_NOT_PERFORMED : Ecr.Reverse(x, req); }
            req.typeOfPayment = (options & 0x20000) == 0 ? (ulong)EPaymentMethod.PAYMENT_CASH_TL : (options & 0x80000) == 0 ? (ulong)EPaymentMethod.PAYMENT_BANK_CARD : 0;
            return req.typeOfPayment == 0 ? Err.PAYMENT_NOT_PERFORMED : Ecr.Pay(x, req);
        });

        public static uint FP3_PrintUserMessage(uint h, ulong t, ref ST_USER_MESSAGE[] messages, ushort count, ref ST_TICKET ticket, uint timeout) =>
            UserMessage(h, t, messages, count, ref ticket, false);
        public static uint FP3_PrintUserMessage_Ex(uint h, ulong t, ref ST_USER_MESSAGE[] messages, ushort count, ref ST_TICKET ticket, uint timeout) =>
            UserMessage(h, t, messages, count, ref ticket, true);

        /// <summary>Flags: 256 barcode, 1024 bitmap file, 2048 link (QR); 0x2000 centres the line. _Ex wraps long lines, the plain call cuts them.</summary>
        static uint UserMessage(uint h, ulong t, ST_USER_MESSAGE[] messages, ushort count, ref ST_TICKET ticket, bool wrap) => On(h, t, ref ticket, x =>
        {
            if (messages == null || count == 0 || count > messages.Length || messages.Take(count).Any(m => m == null)) return Err.PARAM;
            if (x.MF) return Err.COMPLETED;
            uint r = Ecr.EnsureHeader(x);
            if (r != 0) return r;
            foreach (var m in messages.Take(count))
            {
                string s = (m.message ?? "").Substring(0, Math.Min(m.len == 0 ? int.MaxValue : m.len, (m.message ?? "").Length));
                if ((m.flag & 1024) != 0) { if (!Ecr.Files.ContainsKey(s)) return Err.FILE; s = "[LOGO " + s + "]"; }
                else if ((m.flag & 256) != 0) s = "[BARKOD " + s + "]";
                else if ((m.flag & 2048) != 0) s = "[QR " + s + "]";
                for (int i = 0; i == 0 || wrap && i < s.Length; i += Ecr.Width)
                {
                    string part = s.Substring(i, Math.Min(Ecr.Width, s.Length - i));
                    Ecr.Print(x, (m.flag & 0x2000) != 0 ? Ecr.Center(part) : part);
                }
            }
            return Err.OK;
        });

        /// <summary>Runs the commands of one batch buffer in order and stops at the first refused one.</summary>
        public static uint FP3_MultipleCommand(uint h, ref ulong t, ref ST_MULTIPLE_RETURN_CODE[] results, ref ushort count, byte[] buffer, ushort length,
            ref ST_TICKET ticket, uint timeout)
        {
            var list = new List<ST_MULTIPLE_RETURN_CODE>();
            uint r = Ecr.CheckIface(h);
            ushort off = 0;
            while (r == 0 && off < length)
            {
                uint tag = 0; ushort len = 0;
                off += GMPSmartDLL.gmpReadTLVtag(ref tag, buffer, off);
                off += GMPSmartDLL.gmpReadTLVlen_HL(ref len, buffer, off);
                if (off + len > length) { r = Err.PARAM; break; }
                string json = Encoding.UTF8.GetString(buffer, off, len);
                off += len;
                try { r = Run(h, ref t, (GMPSmartDLL.Cmd)tag, json, ref ticket); }
                catch (JsonException) { r = Err.PARAM; }
                list.Add(new ST_MULTIPLE_RETURN_CODE { indexOfSubCommand = (ushort)(list.Count + 1), subCommand = tag, retcode = r });
            }
            if (results == null || results.Length < list.Count) results = new ST_MULTIPLE_RETURN_CODE[list.Count];
            list.CopyTo(results);
            count = (ushort)list.Count;
            if (Ecr.Find(h, t, out var x) == 0) Ecr.Snapshot(x, ref ticket, false);
            return r;
        }

        static uint Run(uint h, ref ulong t, GMPSmartDLL.Cmd cmd, string json, ref ST_TICKET tk)
        {
            JArray a = json.StartsWith("[") ? JArray.Parse(json) : null;
            ulong dummy = 0; int n = 0;
            switch (cmd)
            {
                case GMPSmartDLL.Cmd.Start: return GMPSmartDLL.FP3_Start(h, ref t, 0, a[0].ToObject<byte[]>() ?? new byte[24], 24, null, 0, null, 0, 0);
                case GMPSmartDLL.Cmd.TicketHeader: return GMPSmartDLL.FP3_TicketHeader(h, t, (TTicketType)(int)a[0], 0);
                case GMPSmartDLL.Cmd.ItemSale: var item = JsonConvert.DeserializeObject<ST_ITEM>(json); return FP3_ItemSale(h, t, ref item, ref tk, 0);
                case GMPSmartDLL.Cmd.Pretotal: return FP3_Pretotal(h, t, ref tk, 0);
                case GMPSmartDLL.Cmd.Payment: var pay = JsonConvert.DeserializeObject<ST_PAYMENT_REQUEST>(json); return FP3_Payment(h, t, ref pay, ref tk, 0);
                case GMPSmartDLL.Cmd.ReversePayment: var rev = JsonConvert.DeserializeObject<ST_PAYMENT_REQUEST>(json); return FP3_ReversePayment(h, t, ref rev, 1, ref tk, 0);
                case GMPSmartDLL.Cmd.PrintTotals: return GMPSmartDLL.FP3_PrintTotalsAndPayments(h, t, 0);
                case GMPSmartDLL.Cmd.PrintBeforeMF: return GMPSmartDLL.FP3_PrintBeforeMF(h, t, 0);
                case GMPSmartDLL.Cmd.PrintMF: return GMPSmartDLL.FP3_PrintMF(h, t, 0);
                case GMPSmartDLL.Cmd.Close: return GMPSmartDLL.FP3_Close(h, t, 0);
                case GMPSmartDLL.Cmd.VoidAll: return FP3_VoidAll(h, t, ref tk, 0);
                case GMPSmartDLL.Cmd.VoidItem: return FP3_VoidItem(h, t, (ushort)a[0], (ulong)a[1], (int)a[2], ref tk, 0);
                case GMPSmartDLL.Cmd.VoidPayment: return FP3_VoidPayment(h, t, (ushort)a[0], ref tk, 0);
                case GMPSmartDLL.Cmd.Plus: return FP3_Plus(h, t, (int)a[0], (string)a[1], ref tk, (ushort)a[2], 0);
                case GMPSmartDLL.Cmd.Minus: return FP3_Minus(h, t, (int)a[0], (string)a[1], ref tk, (ushort)a[2], 0);
                case GMPSmartDLL.Cmd.Inc: return FP3_Inc(h, t, (byte)a[0], "", ref tk, (ushort)a[1], ref n, 0);
                case GMPSmartDLL.Cmd.Dec: return FP3_Dec(h, t, (byte)a[0], "", ref tk, (ushort)a[1], ref n, 0);
                case GMPSmartDLL.Cmd.KasaAvans:
                    return string.IsNullOrEmpty((string)a[1]) ? FP3_KasaAvans(h, t, (int)a[0], ref tk, 0) : Json_FP3_CustomerAvans(h, t, (int)a[0], ref tk, (string)a[1], (string)a[2], (string)a[3], 0);
                case GMPSmartDLL.Cmd.JumpToECR: return FP3_JumpToECR(h, t, (ulong)a[0], ref tk, 0);
                case GMPSmartDLL.Cmd.OptionFlags: return GMPSmartDLL.FP3_OptionFlags(h, t, ref dummy, (ulong)a[0], (ulong)a[1], 0);
                case GMPSmartDLL.Cmd.SetTaxFree: return FP3_SetTaxFree(h, t, (int)a[0], (string)a[1], (string)a[2], (string)a[3], (string)a[4], (string)a[5], ref tk, 0);
                case GMPSmartDLL.Cmd.SetTaxFreeRefundAmount: return FP3_SetTaxFreeRefundAmount(h, t, (int)a[0], (ushort)a[1], ref tk, 0);
                case GMPSmartDLL.Cmd.SetInvoice: var inv = JsonConvert.DeserializeObject<ST_INVIOCE_INFO>(json); return FP3_SetInvoice(h, t, ref inv, ref tk, 0);
                case GMPSmartDLL.Cmd.SetOnlineInvoice: var oi = JsonConvert.DeserializeObject<ST_ONLINE_INVIOCE_INFO>(json); return FP3_SetOnlineInvoice(h, t, ref oi, ref tk, 0);
                case GMPSmartDLL.Cmd.SetTaxFreeInfo: var tf = JsonConvert.DeserializeObject<ST_TAXFREE_INFO>(json); return FP3_SetTaxFreeInfo(h, t, ref tf, ref tk, 0);
                case GMPSmartDLL.Cmd.SendEBilet: var eb = JsonConvert.DeserializeObject<ST_E_BILET>(json); return FP3_SendEBilet(h, t, ref eb, ref tk, 0);
                case GMPSmartDLL.Cmd.SendEIrsaliyeInfo: var ei = JsonConvert.DeserializeObject<ST_E_IRSALIYE_BILGI>(json); return FP3_SendEIrsaliyeInfo(h, t, ref ei, ref tk, 0);
                case GMPSmartDLL.Cmd.SendSMMData: var smm = JsonConvert.DeserializeObject<ST_SMMData>(json); return FP3_SendSMMData(h, t, ref smm, ref tk, 0);
                case GMPSmartDLL.Cmd.SendGiderPusulasi: var gp = JsonConvert.DeserializeObject<ST_Gider_Pusulasi>(json); return FP3_SendGiderPusulasi(h, t, ref gp, ref tk, 0);
                case GMPSmartDLL.Cmd.PrintUserMessage:
                case GMPSmartDLL.Cmd.PrintUserMessage_Ex:
                    var msgs = JsonConvert.DeserializeObject<ST_USER_MESSAGE[]>(json);
                    return UserMessage(h, t, msgs, (ushort)msgs.Length, ref tk, cmd == GMPSmartDLL.Cmd.PrintUserMessage_Ex);
                default: return Err.PARAM;
            }
        }

        public static int prepare_ItemSale(byte[] b, int len, ref ST_ITEM item) => GMPSmartDLL.Prepare(b, len, GMPSmartDLL.Cmd.ItemSale, item);
        public static int prepare_Payment(byte[] b, int len, ref ST_PAYMENT_REQUEST request) => GMPSmartDLL.Prepare(b, len, GMPSmartDLL.Cmd.Payment, Trimmed(request));
        public static int prepare_ReversePayment(byte[] b, int len, ref ST_PAYMENT_REQUEST request, int count) => GMPSmartDLL.Prepare(b, len, GMPSmartDLL.Cmd.ReversePayment, Trimmed(request));
        public static int prepare_SetInvoice(byte[] b, int len, ref ST_INVIOCE_INFO info) => GMPSmartDLL.Prepare(b, len, GMPSmartDLL.Cmd.SetInvoice, info);
        public static int prepare_SetOnlineInvoice(byte[] b, int len, ref ST_ONLINE_INVIOCE_INFO info) => GMPSmartDLL.Prepare(b, len, GMPSmartDLL.Cmd.SetOnlineInvoice, info);
        public static int prepare_SetTaxFreeInfo(byte[] b, int len, ref ST_TAXFREE_INFO info) => GMPSmartDLL.Prepare(b, len, GMPSmartDLL.Cmd.SetTaxFreeInfo, info);
        public static int prepare_SendEBilet(byte[] b, int len, ref ST_E_BILET info) => GMPSmartDLL.Prepare(b, len, GMPSmartDLL.Cmd.SendEBilet, info);
        public static int prepare_SendEIrsaliyeInfo(byte[] b, int len, ref ST_E_IRSALIYE_BILGI info) => GMPSmartDLL.Prepare(b, len, GMPSmartDLL.Cmd.SendEIrsaliyeInfo, info);
        public static int prepare_SendSMMData(byte[] b, int len, ref ST_SMMData info) => GMPSmartDLL.Prepare(b, len, GMPSmartDLL.Cmd.SendSMMData, info);
        public static int prepare_SendGiderPusulasi(byte[] b, int len, ref ST_Gider_Pusulasi info) => GMPSmartDLL.Prepare(b, len, GMPSmartDLL.Cmd.SendGiderPusulasi, info);
        public static int prepare_PrintUserMessage(byte[] b, int len, ref ST_USER_MESSAGE[] messages, ushort count) =>
            GMPSmartDLL.Prepare(b, len, GMPSmartDLL.Cmd.PrintUserMessage, messages.Take(count));
        public static int prepare_PrintUserMessage_Ex(byte[] b, int len, ref ST_USER_MESSAGE[] messages, ushort count) =>
            GMPSmartDLL.Prepare(b, len, GMPSmartDLL.Cmd.PrintUserMessage_Ex, messages.Take(count));

        static ST_PAYMENT_REQUEST Trimmed(ST_PAYMENT_REQUEST r)
        {
            var c = JsonConvert.DeserializeObject<ST_PAYMENT_REQUEST>(JsonConvert.SerializeObject(r));
            c.rawData = r.rawData?.Take(r.rawDataLen).ToArray();
            return c;
        }
        #endregion

        #region documents
        static uint Doc(Trx x, TTicketType type, bool ok, params string[] lines)
        {
            if (x.HeaderPrinted) return Err.HEADER_PRINTED;
            if (x.Items.Count > 0 || x.Payments.Count > 0) return Err.NOT_ALLOWED;
            if (!ok) return Err.PARAM;
            x.Type = (int)type;
            x.DocLines.AddRange(lines.Where(l => !string.IsNullOrWhiteSpace(l)));
            return Err.OK;
        }

        public static uint FP3_SetInvoice(uint h, ulong t, ref ST_INVIOCE_INFO info, ref ST_TICKET ticket, uint timeout)
        {
            var i = info;
            return i == null ? Err.PARAM : On(h, t, ref ticket, x =>
            {
                string no = Ecr.Str(i.no), id = Ecr.Str(i.vk_no) != "" ? Ecr.Str(i.vk_no) : Ecr.Str(i.tck_no);
                uint r = Doc(x, TTicketType.TInvoice, no != "" && id != "", "FATURA NO: " + no, "VKN/TCKN: " + id, i.date != null ? "FATURA TARIHI: " + Ecr.Hex(i.date) : "",
                    (i.flag & (uint)EInvoiceFlags.INVOICE_FLAG_IRSALIYE) != 0 ? "IRSALIYE YERINE GECER" : "", i.amount != 0 ? Ecr.Row("FATURA TUTARI", Ecr.Money((long)i.amount)) : "");
                if (r != 0) return r;
                x.Invoice = i; x.InvoiceAmount = (uint)i.amount;
                x.Flags |= (uint)ETransactionFlags.FLG_XTRANS_INVOICE_PARAMETERS_SET;
                return Err.OK;
            });
        }

        public static uint FP3_SetOnlineInvoice(uint h, ulong t, ref ST_ONLINE_INVIOCE_INFO info, ref ST_TICKET ticket, uint timeout)
        {
            var i = info;
            return i == null ? Err.PARAM : On(h, t, ref ticket, x =>
            {
                bool ok = !string.IsNullOrWhiteSpace(i.CustomerName) && i.VKN != null && (i.VKN.Length == 10 || i.VKN.Length == 11) && i.VKN.All(char.IsDigit);
                uint r = Doc(x, TTicketType.TInvoice, ok, string.IsNullOrEmpty(i.SellerIdentifier_OnlineInvoice) ? "E-ARSIV FATURA" : "E-FATURA",
                    "SAYIN " + i.CustomerName, "VKN/TCKN: " + i.VKN, i.TaxOffice, i.HomeAddress, (i.District + " " + i.City).Trim());
                if (r != 0) return r;
                x.Online = i;
                Ecr.Taxpayers[i.VKN] = JsonConvert.DeserializeObject<ST_ONLINE_INVIOCE_INFO>(JsonConvert.SerializeObject(i));
                x.Flags |= (uint)ETransactionFlags.FLG_XTRANS_ONLINE_INVOICE_PARAMETERS_SET;
                return Err.OK;
            });
        }

        /// <summary>Answers from the taxpayers registered by earlier online invoices; dates come back as 7 BCD bytes.</summary>
        public static uint FP3_GetOnlineInvoiceInfo(uint h, byte[] vkn, int length, ref ST_ONLINE_INVIOCE_INFO info, uint timeout)
        {
            uint r = Ecr.CheckIface(h);
            if (r != 0) return r;
            string key = vkn == null ? "" : Encoding.ASCII.GetString(vkn, 0, Math.Min(Math.Max(length, 0), vkn.Length));
            if (!Ecr.Taxpayers.TryGetValue(key, out var found)) return Err.NO_RECORD;
            info = JsonConvert.DeserializeObject<ST_ONLINE_INVIOCE_INFO>(JsonConvert.SerializeObject(found));
            info.OrderDate = Date7(found.OrderDate); info.DespatchDate = Date7(found.DespatchDate);
            info.Type = new byte[] { 0x00, (byte)(string.IsNullOrEmpty(found.SellerIdentifier_OnlineInvoice) ? 0x02 : 0x01) };
            return Err.OK;
        }
        static byte[] Date7(byte[] d) { var b = new byte[7]; if (d != null) Array.Copy(d, b, Math.Min(4, d.Length)); return b; }

        public static uint FP3_SetTaxFreeInfo(uint h, ulong t, ref ST_TAXFREE_INFO info, ref ST_TICKET ticket, uint timeout)
        {
            var i = info;
            return i == null ? Err.PARAM : On(h, t, ref ticket, x =>
            {
                bool ok = !string.IsNullOrWhiteSpace(i.BuyerName) && !string.IsNullOrWhiteSpace(i.BuyerSurname) && i.CountryCode?.Length == 2;
                uint r = Doc(x, TTicketType.TInvoice, ok, "TAX FREE", i.BuyerName + " " + i.BuyerSurname, i.City + " " + i.Country + " (" + i.CountryCode + ")", "ETTN: " + i.Ettn);
                if (r != 0) return r;
                x.TaxFree = i;
                x.Flags |= (uint)ETransactionFlags.FLG_XTRANS_TAXFREE_PARAMETERS_SET;
                return Err.OK;
            });
        }

        public static uint FP3_SetTaxFree(uint h, ulong t, int flag, string name, string surname, string id, string city, string country, ref ST_TICKET ticket, uint timeout) =>
            On(h, t, ref ticket, x =>
            {
                uint r = Doc(x, TTicketType.TTaxFree, !string.IsNullOrWhiteSpace(name) && !string.IsNullOrWhiteSpace(surname) && !string.IsNullOrWhiteSpace(id),
                    "TAX FREE", name + " " + surname, "PASAPORT: " + id, city + " " + country);
                if (r != 0) return r;
                x.TaxFree = new ST_TAXFREE_INFO { BuyerName = name, BuyerSurname = surname, Identifier = id, City = city, Country = country };
                x.Flags |= (uint)ETransactionFlags.FLG_XTRANS_TAXFREE_PARAMETERS_SET;
                return Err.OK;
            });

        public static uint FP3_SetTaxFreeRefundAmount(uint h, ulong t, int amount, ushort currency, ref ST_TICKET ticket, uint timeout) => On(h, t, ref ticket, x =>
        {
            if (x.TaxFree == null) return Err.NOT_ALLOWED;
            if (amount <= 0 || amount > x.Tax || currency != 949) return Err.AMOUNT;
            x.TaxFreeRefund = (uint)amount;
            Ecr.Print(x, Ecr.Row("IADE EDILECEK KDV", Ecr.Money(amount)));
            return Err.OK;
        });

        public static uint FP3_SetParkingTicket(uint h, ulong t, string carId, ref ST_TICKET ticket, uint timeout) => On(h, t, ref ticket, x =>
        {
            if (string.IsNullOrWhiteSpace(carId)) return Err.PARAM;
            uint r = Ecr.EnsureHeader(x, (int)TTicketType.TOtopark);
            if (r != 0) return r;
            if (x.Type != (int)TTicketType.TOtopark) return Err.TICKET_TYPE;
            Ecr.Print(x, "PLAKA: " + carId.ToUpperInvariant(), "GIRIS: " + DateTime.Now.ToString("dd.MM.yyyy HH:mm"));
            return Err.OK;
        });

        public static uint FP3_SendEBilet(uint h, ulong t, ref ST_E_BILET info, ref ST_TICKET ticket, uint timeout)
        {
            var i = info;
            return i == null ? Err.PARAM : On(h, t, ref ticket, x => Doc(x, TTicketType.T_E_BiletBilgi,
                !string.IsNullOrWhiteSpace(i.BelgeNo) && !string.IsNullOrWhiteSpace(i.ETTN) && !string.IsNullOrWhiteSpace(i.FilmAdi),
                "E-BILET NO: " + i.BelgeNo, "ETTN: " + i.ETTN, i.SinemaAdi + " " + i.SalonAdi, i.FilmAdi,
                "SEANS: " + new DateTime(1970, 1, 1).AddSeconds(i.SeansTarihSaat).ToString("dd.MM.yyyy HH:mm"), "KOLTUK: " + i.KoltukNo, i.Belediye));
        }

        public static uint FP3_SendEIrsaliyeInfo(uint h, ulong t, ref ST_E_IRSALIYE_BILGI info, ref ST_TICKET ticket, uint timeout)
        {
            var i = info;
            return i == null ? Err.PARAM : On(h, t, ref ticket, x => Doc(x, TTicketType.T_E_IrsaliyeBilgi,
                !string.IsNullOrWhiteSpace(i.IrsaliyeNo) && !string.IsNullOrWhiteSpace(i.ETTN) && !string.IsNullOrWhiteSpace(i.CustomerName),
                "E-IRSALIYE NO: " + i.IrsaliyeNo, "ETTN: " + i.ETTN, "ALICI: " + i.CustomerName + " " + i.CustomerTCKN_VKN, i.CustomerAdress,
                "SOFOR: " + i.DriverName + " " + i.DriverTCKN_VKN, "PLAKA: " + i.VehiclePlate,
                "SEVK: " + new DateTime(1970, 1, 1).AddSeconds(i.TransferDate).ToString("dd.MM.yyyy HH:mm")));
        }

        public static uint FP3_SendSMMData(uint h, ulong t, ref ST_SMMData info, ref ST_TICKET ticket, uint timeout)
        {
            var i = info;
            return i == null ? Err.PARAM : On(h, t, ref ticket, x => Doc(x, TTicketType.TSerbestMeslekMakbuzu,
                !string.IsNullOrWhiteSpace(i.AdiSoyadi) && !string.IsNullOrWhiteSpace(i.VknTckn) && i.StopajOrani >= 0 && i.StopajOrani <= 100 && i.TevkifatOrani >= 0 && i.TevkifatOrani <= 100,
                "SERBEST MESLEK MAKBUZU", "SAYIN " + i.AdiSoyadi, i.Unvan, i.Adres, i.VergiDairesi + " " + i.VknTckn, "STOPAJ %" + i.StopajOrani + " TEVKIFAT %" + i.TevkifatOrani));
        }

        public static uint FP3_SendGiderPusulasi(uint h, ulong t, ref ST_Gider_Pusulasi info, ref ST_TICKET ticket, uint timeout)
        {
            var i = info;
            return i == null ? Err.PARAM : On(h, t, ref ticket, x => Doc(x, TTicketType.TGiderPusulasi,
                !string.IsNullOrWhiteSpace(i.SaticiAdiSoyadi) && !string.IsNullOrWhiteSpace(i.AliciAdiSoyadi),
                "GIDER PUSULASI", "SATICI: " + i.SaticiAdiSoyadi, "ALICI: " + i.AliciAdiSoyadi + " " + i.AliciUnvan, i.AliciAdres,
                "FATURA: " + i.FaturaSeri + i.FaturaSira + " " + i.FaturaTarih, "STOPAJ %" + i.StopajOrani + (i.KDVDahil ? " KDV DAHIL" : "")));
        }
        #endregion

        #region loyalty
        public static uint FP3_LoyaltyCustomerQuery(uint h, ulong t, ref ST_LOYALTY_SERVICE_REQ request, ref ST_TICKET ticket, uint timeout)
        {
            var req = request;
            return req == null ? Err.PARAM : On(h, t, ref ticket, x =>
            {
                var s = Ecr.LoyaltyServices.FirstOrDefault(l => l.ServiceId == req.ServiceId && l.u16AppId == req.u16AppId);
                if (s == null) return Err.NO_RECORD;
                if (string.IsNullOrWhiteSpace(req.CustomerId)) return Err.PARAM;
                if (x.Loyalty.Count >= ST_TICKET.MaxLoyalty) return Err.NOT_ALLOWED;
                x.Loyalty.Add(new ST_LOYALTY_SERVICE_INFO { CustomerId = req.CustomerId, CustomerIdType = req.CustomerIdType, ServiceId = s.ServiceId, u16AppId = s.u16AppId,
                    name = (byte[])s.name.Clone() });
                Ecr.Print(x, "SADAKAT: " + Ecr.Str(s.name), "MUSTERI: " + req.CustomerId);
                return Err.OK;
            });
        }

        /// <summary>type 1 takes amount off, any other type takes rate percent off; itemNo 0xFFFF is the subtotal.</summary>
        public static uint FP3_LoyaltyDiscount(uint h, ulong t, int type, int amount, int rate, string campaignId, string message, int itemNo, ref int discount,
            ref ST_TICKET ticket, uint timeout)
        {
            int result = 0;
            uint r = On(h, t, ref ticket, x =>
            {
                if (x.Loyalty.Count == 0) return Err.NOT_ALLOWED;
                if (rate < 0 || rate > 99) return Err.PARAM;
                uint e = Ecr.Adjust(x, (ushort)itemNo, -1, amount, (byte)rate, type != 1, (message + " " + campaignId).Trim(), out result);
                if (e == 0) x.Loyalty.Last().TotalDiscountAmount += (uint)result;
                return e;
            });
            if (r == 0) discount = result;
            return r;
        }
        #endregion

        #region tables and pairing
        public static uint FP3_GetTaxRates(uint h, ref int total, ref int received, ref ST_TAX_RATE[] rates, int max) =>
            FP3_GetTaxRates_Ex(h, 0, ref total, ref received, ref rates, max);

        public static uint FP3_GetTaxRates_Ex(uint h, byte start, ref int total, ref int received, ref ST_TAX_RATE[] rates, int max)
        {
            uint r = Ecr.CheckIface(h);
            if (r != 0) return r;
            if (rates == null || rates.Length < Math.Min(start + max, Ecr.TaxRates.Length)) Array.Resize(ref rates, Math.Min(start + Math.Max(max, 0), Ecr.TaxRates.Length));
            int n = Math.Max(0, Math.Min(max, Ecr.TaxRates.Length - start));
            for (int i = 0; i < n; i++) rates[start + i].taxRate = Ecr.TaxRates[start + i];
            total = Ecr.TaxRates.Length; received = n;
            return Err.OK;
        }

        public static uint FP3_GetDepartments(uint h, ref int total, ref int received, ref ST_DEPARTMENT[] departments, int max) =>
            FP3_GetDepartments_Ex(h, 0, ref total, ref received, ref departments, max);

        public static uint FP3_GetDepartments_Ex(uint h, byte start, ref int total, ref int received, ref ST_DEPARTMENT[] departments, int max)
        {
            uint r = Ecr.CheckIface(h);
            if (r != 0) return r;
            int n = Math.Max(0, Math.Min(max, Ecr.Depts.Length - start));
            if (departments == null || departments.Length < start + n) Array.Resize(ref departments, start + n);
            for (int i = 0; i < n; i++)
            {
                var d = Ecr.Depts[start + i];
                departments[start + i] = new ST_DEPARTMENT { szDeptName = d.szDeptName, u8TaxIndex = d.u8TaxIndex, u32MaxPrice = d.u32MaxPrice };
            }
            total = Ecr.Depts.Length; received = n;
            return Err.OK;
        }

        public static uint FP3_SetDepartments(uint h, ref ST_DEPARTMENT[] departments, int count, string password)
        {
            uint r = Ecr.CheckIface(h);
            if (r != 0) return r;
            if ((r = Ecr.Pass(password)) != 0) return r;
            if (Ecr.AnyOpen()) return Err.UNFINISHED;
            if (departments == null || count <= 0 || count > Ecr.Depts.Length || count > departments.Length) return Err.PARAM;
            var set = departments.Take(count).ToArray();
            if (set.Any(d => d == null || d.u8TaxIndex >= Ecr.TaxRates.Length || string.IsNullOrWhiteSpace(d.szDeptName) || d.szDeptName.Length > 20)) return Err.DEPT;
            for (int i = 0; i < count; i++) Ecr.Depts[i] = new ST_DEPARTMENT { szDeptName = set[i].szDeptName, u8TaxIndex = set[i].u8TaxIndex, u32MaxPrice = set[i].u32MaxPrice };
            return Err.OK;
        }

        public static uint FP3_GetCurrencyProfile(uint h, ref ST_EXCHANGE_PROFILE[] profiles)
        {
            uint r = Ecr.CheckIface(h);
            if (r != 0) return r;
            if (profiles == null || profiles.Length < Ecr.Profiles.Length) profiles = new ST_EXCHANGE_PROFILE[Ecr.Profiles.Length];
            for (int i = 0; i < Ecr.Profiles.Length; i++)
                profiles[i] = new ST_EXCHANGE_PROFILE { ProfileName = Ecr.Profiles[i].ProfileName, ExchangeRecords = (ST_EXCHANGE[])Ecr.Profiles[i].ExchangeRecords.Clone() };
            return Err.OK;
        }

        public static uint FP3_GetPLU(uint h, string barcode, ref ST_PLU_RECORD plu, ref ST_PLU_GROUP_RECORD[] groups, int numberOfGroups, uint timeout)
        {
            uint r = Ecr.CheckIface(h);
            if (r != 0) return r;
            var p = Ecr.Plus.FirstOrDefault(x => x.barcode == (barcode ?? "").Trim());
            if (p == null) return Err.PLU;
            plu = new ST_PLU_RECORD { barcode = p.barcode, name = p.name, deptIndex = p.deptIndex, unitType = p.unitType, lastModified = p.lastModified, flag = p.flag,
                currency = (ushort[])p.currency.Clone(), amount = (uint[])p.amount.Clone() };
            if (groups == null || groups.Length < numberOfGroups) Array.Resize(ref groups, Math.Max(numberOfGroups, 0));
            var g = Ecr.PluGroups.Where(x => x.groupId == p.flag).ToList();
            for (int i = 0; i < numberOfGroups; i++) groups[i] = i < g.Count ? g[i] : new ST_PLU_GROUP_RECORD();
            return Err.OK;
        }

        /// <summary>Sets the profile whose rates new transactions use; not while a transaction is open.</summary>
        public static uint FP3_SetCurrencyProfileIndex(uint h, byte index, uint timeout)
        {
            uint r = Ecr.CheckIface(h);
            if (r != 0) return r;
            if (index >= Ecr.Profiles.Length || string.IsNullOrWhiteSpace(Ecr.Profiles[index].ProfileName)) return Err.PARAM;
            if (Ecr.AnyOpen()) return Err.UNFINISHED;
            Ecr.ActiveProfile = index;
            return Err.OK;
        }

        /// <summary>The cashier table (no passwords); isActive marks the cashier logged in.</summary>
        public static uint FP3_GetCashierTable(uint h, ref ST_CASHIER[] cashiers, ref byte count, uint timeout)
        {
            uint r = Ecr.CheckIface(h);
            if (r != 0) return r;
            cashiers = Ecr.Cashiers.OrderBy(c => c.index).Select(c => new ST_CASHIER { index = c.index, name = c.name, isActive = c.index == Ecr.ActiveCashier }).ToArray();
            count = (byte)cashiers.Length;
            return Err.OK;
        }

        /// <summary>Defines or renames cashier 1-8 with a four-digit password of its own; needs the supervisor password.</summary>
        public static uint FP3_SetCashier(uint h, string supervisor, ref ST_CASHIER cashier, string password, uint timeout)
        {
            uint r = Ecr.CheckIface(h);
            if (r != 0) return r;
            if ((r = Ecr.Pass(supervisor)) != 0) return r;
            var c = cashier;
            if (c == null || c.index < 1 || c.index > 8 || string.IsNullOrWhiteSpace(c.name) || c.name.Length > 20 || password == null || password.Length != 4
                || !password.All(char.IsDigit) || Ecr.CashierPasswords.Any(p => p.Key != c.index && p.Value == password)) return Err.PARAM;
            Ecr.Cashiers.RemoveAll(x => x.index == c.index);
            Ecr.Cashiers.Add(new ST_CASHIER { index = c.index, name = c.name.Trim() });
            Ecr.CashierPasswords[c.index] = password;
            return Err.OK;
        }

        /// <summary>The PLU table from record first on, up to max records.</summary>
        public static uint FP3_GetPLUList(uint h, ushort first, ref ST_PLU_RECORD[] list, ushort max, ref ushort total, ref ushort received, uint timeout)
        {
            uint r = Ecr.CheckIface(h);
            if (r != 0) return r;
            list = Ecr.Plus.Skip(first).Take(max).Select(p => new ST_PLU_RECORD { barcode = p.barcode, name = p.name, deptIndex = p.deptIndex, unitType = p.unitType,
                lastModified = p.lastModified, flag = p.flag, currency = (ushort[])p.currency.Clone(), amount = (uint[])p.amount.Clone() }).ToArray();
            total = (ushort)Ecr.Plus.Count; received = (ushort)list.Length;
            return Err.OK;
        }

        /// <summary>Adds a PLU or changes the one with its barcode; needs the supervisor password and no open transaction.</summary>
        public static uint FP3_SetPLU(uint h, string password, ref ST_PLU_RECORD plu, uint timeout)
        {
            uint r = Ecr.CheckIface(h);
            if (r != 0) return r;
            if ((r = Ecr.Pass(password)) != 0) return r;
            var p = plu;
            if (p == null || string.IsNullOrEmpty(p.barcode) || p.barcode.Length > 20 || !p.barcode.All(char.IsDigit) || string.IsNullOrWhiteSpace(p.name)
                || p.name.Length > 20 || p.amount == null || p.amount.Length < 1 || p.amount[0] == 0) return Err.PARAM;
            if (p.deptIndex >= Ecr.Depts.Length) return Err.DEPT;
            if (Ecr.AnyOpen()) return Err.UNFINISHED;
            var old = Ecr.Plus.FindIndex(x => x.barcode == p.barcode);
            var rec = new ST_PLU_RECORD { barcode = p.barcode, name = p.name.Trim(), deptIndex = p.deptIndex, unitType = p.unitType, flag = p.flag,
                lastModified = uint.Parse(DateTime.Now.ToString("yyyyMMdd"), System.Globalization.NumberStyles.HexNumber),
                currency = p.currency != null && p.currency.Length == 3 ? (ushort[])p.currency.Clone() : new ushort[] { 949, 0, 0 },
                amount = p.amount.Length == 3 ? (uint[])p.amount.Clone() : new[] { p.amount[0], 0u, 0u } };
            if (old < 0) Ecr.Plus.Add(rec); else Ecr.Plus[old] = rec;
            return Err.OK;
        }

        static ST_TICKET_HEADER Copy(ST_TICKET_HEADER s, ushort index) => new ST_TICKET_HEADER { index = index, szMerchName1 = s.szMerchName1, szMerchName2 = s.szMerchName2,
            szMerchAddr1 = s.szMerchAddr1, szMerchAddr2 = s.szMerchAddr2, szMerchAddr3 = s.szMerchAddr3, VATOffice = s.VATOffice, VATNumber = s.VATNumber,
            MersisNo = s.MersisNo, TicariSicilNo = s.TicariSicilNo, WebAddress = s.WebAddress };

        /// <summary>index 0xFF is the header in use; lower numbers are earlier headers.</summary>
        public static uint FP3_GetTicketHeader(uint h, int index, ref ST_TICKET_HEADER header, ref ushort totalSpace, uint timeout)
        {
            uint r = Ecr.CheckIface(h);
            if (r != 0) return r;
            int i = index == 0xFF ? Ecr.Headers.Count - 1 : index;
            if (i < 0 || i >= Ecr.Headers.Count) return Err.NO_RECORD;
            header = Copy(Ecr.Headers[i], (ushort)i);
            totalSpace = Ecr.HeaderSlots;
            return Err.OK;
        }

        public static uint FP3_FunctionChangeTicketHeader(uint h, string password, ref ushort totalSpace, ref ushort usedSpace, ref ST_TICKET_HEADER header, uint timeout)
        {
            uint r = Ecr.CheckIface(h);
            if (r != 0) return r;
            if ((r = Ecr.Pass(password)) != 0) return r;
            if (header == null || string.IsNullOrWhiteSpace(header.szMerchName1)) return Err.PARAM;
            if (Ecr.AnyOpen()) return Err.UNFINISHED;
            if (Ecr.Today.Receipts > 0) return Err.Z_REQUIRED;
            if (Ecr.Headers.Count >= Ecr.HeaderSlots) return Err.HEADER_FULL;
            Ecr.Headers.Add(Copy(header, (ushort)Ecr.Headers.Count));
            header.index = (ushort)(Ecr.Headers.Count - 1);
            totalSpace = Ecr.HeaderSlots; usedSpace = (ushort)Ecr.Headers.Count;
            return Err.OK;
        }

        static uint Apps(uint h, List<App> apps, ref byte installed, ref byte received, ref ST_PAYMENT_APPLICATION_INFO[] list, int max)
        {
            uint r = Ecr.CheckIface(h);
            if (r != 0) return r;
            int n = Math.Min(Math.Max(max, 0), apps.Count);
            if (list == null || list.Length < n) Array.Resize(ref list, n);
            for (int i = 0; i < n; i++)
            {
                var a = apps[i].I;
                list[i] = new ST_PAYMENT_APPLICATION_INFO { u16AppId = a.u16AppId, u16BKMId = a.u16BKMId, AppType = a.AppType, maxInstallments = a.maxInstallments,
                    SupportedPayments = a.SupportedPayments, name = (byte[])a.name.Clone() };
            }
            installed = (byte)apps.Count; received = (byte)n;
            return Err.OK;
        }

        public static uint FP3_GetPaymentApplicationInfo(uint h, ref byte installed, ref byte received, ref ST_PAYMENT_APPLICATION_INFO[] list, int max) =>
            Apps(h, Ecr.BankApps, ref installed, ref received, ref list, max);
        public static uint FP3_GetVasApplicationInfo(uint h, ref byte installed, ref byte received, ref ST_PAYMENT_APPLICATION_INFO[] list, int max) =>
            Apps(h, Ecr.VasApps, ref installed, ref received, ref list, max);

        public static uint FP3_GetVasLoyaltyServiceInfo(uint h, ref byte max, ref byte received, ref ST_LOYALTY_SERVICE_INFO[] list, ushort appId)
        {
            uint r = Ecr.CheckIface(h);
            if (r != 0) return r;
            if (!Ecr.VasApps.Any(a => a.I.u16AppId == appId)) return Err.NO_RECORD;
            var s = Ecr.LoyaltyServices.Where(l => l.u16AppId == appId).Take(max).ToList();
            if (list == null || list.Length < s.Count) Array.Resize(ref list, s.Count);
            for (int i = 0; i < s.Count; i++) list[i] = new ST_LOYALTY_SERVICE_INFO { ServiceId = s[i].ServiceId, u16AppId = appId, name = (byte[])s[i].name.Clone() };
            received = (byte)s.Count;
            return Err.OK;
        }

        public static uint FP3_GetVasPaymentServiceInfo(uint h, ref byte max, ref byte received, ref ST_VAS_PAYMENT_SERVICE_INFO[] list, ushort appId)
        {
            uint r = Ecr.CheckIface(h);
            if (r != 0) return r;
            var app = Ecr.VasApps.FirstOrDefault(a => a.I.u16AppId == appId);
            if (app == null) return Err.NO_RECORD;
            if (list == null || list.Length < 1) list = new ST_VAS_PAYMENT_SERVICE_INFO[1];
            list[0] = new ST_VAS_PAYMENT_SERVICE_INFO { u16AppId = appId, List = Enumerable.Range(0, 64).Select(b => 1UL << b)
                .Where(b => (app.I.SupportedPayments & b) != 0).Select(b => new ST_VAS_PAYMENT_TYPE { PaymentType = b, name = Ecr.PaymentName(b) }).ToArray() };
            received = 1;
            return Err.OK;
        }

        public static uint FP3_Echo(uint h, ref ST_ECHO echo, uint timeout)
        {
            if (!Ecr.Ifaces.TryGetValue(h, out var i)) return Err.INTERFACE;
            echo = new ST_ECHO { ecrStatus = (uint)((i.Paired ? 1 : 0) | (Ecr.AnyOpen(h) ? 2 : 0) | (Ecr.Tlv[Ecr.TagFlight][0] == 1 ? 4 : 0)), ecrMode = 1,
                activeCashierIndex = Ecr.ActiveCashier, activeCashier = Ecr.Cashiers.FirstOrDefault(c => c.index == Ecr.ActiveCashier)?.name ?? "", ZNo = Ecr.ZNo, FNo = Ecr.FNo, EJNo = Ecr.EJNo, szDate = DateTime.Now.ToString("ddMMyy"),
                szTime = DateTime.Now.ToString("HHmmss"), szEcrSerialNumber = Ecr.Serial };
            return Err.OK;
        }

        public static uint FP3_StartPairingInit(uint h, ref ST_GMP_PAIR pair, ref ST_GMP_PAIR_RESP response, uint timeout)
        {
            if (!Ecr.Ifaces.TryGetValue(h, out var i)) return Err.INTERFACE;
            var p = pair;
            if (p == null || new[] { p.szExternalDeviceBrand, p.szExternalDeviceModel, p.szExternalDeviceSerialNumber }.Any(string.IsNullOrWhiteSpace)
                || !DateTime.TryParseExact(p.szProcDate + p.szProcTime, "ddMMyyHHmmss", null, System.Globalization.DateTimeStyles.None, out _)) return Err.PARAM;
            i.Paired = true; i.Pair = p;
            response = new ST_GMP_PAIR_RESP { szEcrBrand = Ecr.Brand, szEcrModel = Ecr.Model, szEcrSerialNumber = Ecr.Serial, szVersionNumber = Ecr.Version,
                szNewVersionNumber = Ecr.Version };
            return Err.OK;
        }

        public static uint FP3_GetInterfaceXmlDataByHandle(uint h, ref ST_INTERFACE_XML_DATA data)
        {
            if (!Ecr.Ifaces.TryGetValue(h, out var i)) return Err.INTERFACE;
            data = JsonConvert.DeserializeObject<ST_INTERFACE_XML_DATA>(JsonConvert.SerializeObject(i.Xml));
            return Err.OK;
        }
        #endregion

        #region functions and reports
        public static uint FP3_FunctionReports(uint h, int code, ref ST_FUNCTION_PARAMETERS parameters, uint timeout) => Ecr.Report(h, code, parameters);

        /// <summary>The Z report numbered start.ZNo (0: the last one).</summary>
        public static uint FP3_FunctionReadZReport(uint h, ref ST_FUNCTION_PARAMETERS parameters, ref ST_Z_REPORT report, uint timeout)
        {
            uint r = Ecr.CheckIface(h);
            if (r != 0) return r;
            uint z = parameters.start.ZNo;
            var found = z == 0 ? Ecr.ZReports.LastOrDefault() : Ecr.ZReports.FirstOrDefault(x => x.ZNo == z);
            if (found == null) return Err.NO_RECORD;
            report = found;
            return Err.OK;
        }

        /// <summary>The totals of the Z reports in the date range given, or of this month.</summary>
        public static uint FP3_FunctionReadDM_Report(uint h, ref ST_FUNCTION_PARAMETERS parameters, ref ST_DM_REPORT report, uint timeout)
        {
            uint r = Ecr.CheckIface(h);
            if (r != 0) return r;
            var p = parameters;
            DateTime from = p.start.date.day != 0 ? Ecr.ToDate(p.start.date, p.start.time) : new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            DateTime to = p.finish.date.day != 0 ? Ecr.ToDate(p.finish.date, p.finish.time) : from.AddMonths(1).AddSeconds(-1);
            var zs = Ecr.ZReports.Where(z => { var d = Ecr.Parse(z.szDate, z.szTime); return d >= from && d <= to; }).ToList();
            if (zs.Count == 0) return Err.NO_RECORD;
            var m = new ST_DM_REPORT { szStartDate = from.ToString("ddMMyy"), szEndDate = to.ToString("ddMMyy"), firstZNo = zs.First().ZNo, lastZNo = zs.Last().ZNo,
                numberOfZ = (ushort)zs.Count, totalAmount = zs.Sum(z => z.stSale.totalAmount + z.stInvoiceSale.totalAmount), totalTax = zs.Sum(z => z.stSale.totalTax + z.stInvoiceSale.totalTax) };
            for (int g = 0; g < 8; g++)
                m.stKDV[g] = new ST_KDV_Grubu { VergiOrani = zs[0].stKDV[g].VergiOrani, VergiToplamTutari = zs.Sum(z => long.Parse(z.stKDV[g].VergiToplamTutari)).ToString(),
                    VergiToplamKDV = zs.Sum(z => long.Parse(z.stKDV[g].VergiToplamKDV)).ToString() };
            m.stBelge.stOKCFisi = new ST_OKC_BelgeTipi { ToplamAdedi = zs.Sum(z => long.Parse(z.stBelge.stOKCFisi.ToplamAdedi)).ToString(),
                SatisTutariToplami = zs.Sum(z => z.stSale.totalAmount).ToString(), KDV_Toplami = zs.Sum(z => z.stSale.totalTax).ToString() };
            m.stInvoice = new Z_invoice { TotalAmount = zs.Sum(z => z.stInvoice.TotalAmount), classicTotalAmount = zs.Sum(z => z.stInvoice.classicTotalAmount),
                e_invoiceTotalAmount = zs.Sum(z => z.stInvoice.e_invoiceTotalAmount), e_archiveTotalAmount = zs.Sum(z => z.stInvoice.e_archiveTotalAmount),
                creditTotalAmount = zs.Sum(z => z.stInvoice.creditTotalAmount), cashTotalAmount = zs.Sum(z => z.stInvoice.cashTotalAmount) };
            report = m;
            return Err.OK;
        }

        /// <summary>0xEF10 fills the device part, 0xEF16 the journal part.</summary>
        public static uint FP3_FunctionEkuReadInfo(uint h, int type, ref ST_EKU_MODULE_INFO info, uint timeout)
        {
            uint r = Ecr.CheckIface(h);
            if (r != 0) return r;
            if (info == null) info = new ST_EKU_MODULE_INFO();
            if (type == 0xEF10)
                info.Device = new ST_EKU_DEVICE_INFO { szSoftVersion = Ecr.Version, szHardVersion = "SIM-1", szCompileDate = "01.01.2024", szDescription = Ecr.Model + " EKU",
                    szHardwareReference = "EKU-SIM", szHardwareSerial = "EKU" + Ecr.Serial.Substring(6), szCpuID = Ecr.Serial };
            else if (type == 0xEF16)
            {
                var last = Ecr.Eku.LastOrDefault();
                uint used = Ecr.EkuUsed();
                info.Eku = new ST_EKU_INFO { DataUsedArea = used, DataFreeArea = (uint)Ecr.EkuCapacity - used, HeaderUsed = (ushort)Ecr.Headers.Count, HeaderTotal = Ecr.HeaderSlots,
                    LastRecord = last == null ? default(ST_EKU_RECORD) : new ST_EKU_RECORD { ZNo = last.ZNo, FNo = last.FNo, Type = (byte)last.Type, Status = 1,
                        DateTime = (uint)(last.Time - new DateTime(1970, 1, 1)).TotalSeconds } };
            }
            else return Err.PARAM;
            return Err.OK;
        }

        /// <summary>0xDFEE76: the journal (EKU) module, 0xDFEE75: the fiscal memory.</summary>
        public static uint FP3_FunctionModuleReadInfo(uint h, int type, ref ST_MODULE_USAGE_INFO info, uint timeout)
        {
            uint r = Ecr.CheckIface(h);
            if (r != 0) return r;
            if (type == 0xDFEE76)
            {
                uint used = Ecr.EkuUsed();
                info = new ST_MODULE_USAGE_INFO { szHardwareReference = "EKU-SIM", szHardwareSerial = "EKU" + Ecr.Serial.Substring(6), DataUsedArea = used,
                    DataFreeArea = (uint)Ecr.EkuCapacity - used, MapUsedArea = (uint)Ecr.Eku.Count * 16, MapFreeArea = 1024 * 1024 - (uint)Ecr.Eku.Count * 16 };
            }
            else if (type == 0xDFEE75)
            {
                uint used = (uint)Ecr.ZReports.Count * 256;
                info = new ST_MODULE_USAGE_INFO { szHardwareReference = "MALI-SIM", szHardwareSerial = Ecr.Serial, DataUsedArea = used, DataFreeArea = 3650 * 256 - used,
                    MapUsedArea = (uint)Ecr.ZReports.Count * 8, MapFreeArea = 3650 * 8 - (uint)Ecr.ZReports.Count * 8 };
            }
            else return Err.PARAM;
            return Err.OK;
        }

        /// <summary>command: 1 all, 2 foreground, 3 background, 4 unfinished, 5 finished.</summary>
        public static uint FP3_FunctionGetHandleList(uint h, ref ST_HANDLE_LIST[] list, byte command, ushort first, ushort max, ref ushort total, ref ushort received, uint timeout)
        {
            uint r = Ecr.CheckIface(h);
            if (r != 0) return r;
            Func<Trx, bool> pick = command == 2 ? x => !x.Background : command == 3 ? x => x.Background : command == 4 ? x => !x.Done : command == 5 ? (Func<Trx, bool>)(x => x.Done) : x => true;
            if (command < 1 || command > 5) return Err.PARAM;
            var all = Ecr.Handles.Values.Where(x => x.Iface == h).Where(pick).ToList();
            var page = all.Skip(first).Take(max).ToList();
            if (list == null || list.Length < page.Count) Array.Resize(ref list, page.Count);
            for (int i = 0; i < page.Count; i++)
            {
                var x = page[i];
                list[i] = new ST_HANDLE_LIST { Handle = x.Handle, ReceiptAmount = x.Due, Status = (byte)(x.Voided ? 4 : x.MF ? 3 : x.Payments.Count > 0 ? 2 : x.Empty ? 0 : 1),
                    szMasterOkcSicilNo = Ecr.Serial, szUserDefinedTranGroup = x.Type == 0 ? "" : Ecr.TicketName(x.Type), szUserDefinedTranSubGroup = x.Background ? "BG" : "FG" };
            }
            total = (ushort)all.Count; received = (ushort)page.Count;
            return Err.OK;
        }

        public static uint FP3_FunctionTransactionInquiry(uint h, ref ST_TRANS_INQUIRY inquiry, uint timeout)
        {
            uint r = Ecr.CheckIface(h);
            if (r != 0) return r;
            var q = inquiry;
            var b = Ecr.BankLog.FirstOrDefault(l => (q.BankBkmId == 0 || l.Bkm == q.BankBkmId) && l.Batch == q.Batch && l.Stan == q.Stan && (q.szTerminalId == "" || l.Terminal == q.szTerminalId));
            if (b == null) { q.szResponseCode = "25"; q.MessageResponseCode = 25; q.szAdditionalResponseDescriptionForDisplay = "ISLEM BULUNAMADI"; }
            else
            {
                q.szResponseCode = b.Voided ? "12" : "00"; q.MessageResponseCode = b.Voided ? 12u : 0u; q.AuthorisedAmount = b.Amount; q.AuthorisedBank = b.Bkm; q.szPAN = b.Pan ?? "";
                q.szAdditionalResponseDescriptionForDisplay = b.Voided ? "ISLEM IPTAL EDILMIS" : "ONAYLI ISLEM " + b.Auth;
            }
            return Err.OK;
        }

        /// <summary>The card reader: hands out the simulated cards of the bank applications in turn.</summary>
        public static uint FP3_FunctionReadCard(uint h, byte inputMask, ref ST_CARD_INFO card, uint timeout)
        {
            uint r = Ecr.CheckIface(h);
            if (r != 0) return r;
            if ((inputMask & 7) == 0) return Err.PARAM;
            var app = Ecr.BankApps[(int)(++Ecr.UidCounter % (uint)Ecr.BankApps.Count)];
            card = new ST_CARD_INFO { inputType = (byte)(inputMask & -inputMask), holderName = "SIM KART " + app.Name,
                pan = "5" + app.I.u16BKMId.ToString("000") + "12******" + (1000 + Ecr.UidCounter % 9000), type = new[] { (byte)(app.I.u16BKMId >> 8), (byte)app.I.u16BKMId } };
            return Err.OK;
        }

        static uint BankFunction(uint h, ST_PAYMENT_REQUEST req, ST_PAYMENT_RESPONSE resp)
        {
            uint r = Ecr.CheckIface(h);
            if (r != 0) return r;
            if (req == null || req.payAmount == 0) return (uint)EPaymentErrorCode.INVALID_INPUT;
            var app = Ecr.BankApps.FirstOrDefault(a => req.bankBkmId == 0 || a.I.u16BKMId == req.bankBkmId);
            if (app == null) return Err.NO_RECORD;
            var o = req.OrgTransData;
            BankTx org;
            bool isVoid = req.typeOfPayment == (ulong)FunctionFlags.GMP_EXT_DEVICE_FUNC_BANKA_IPTAL;
            if (isVoid) org = Ecr.BankLog.FirstOrDefault(l => !l.IsRefund && !l.Voided && l.Bkm == app.I.u16BKMId && l.Batch == req.batchNo && l.Stan == req.stanNo);
            else org = Ecr.BankLog.FirstOrDefault(l => !l.IsRefund && !l.Voided && l.Bkm == app.I.u16BKMId
                && ((o.rrn != null && l.Rrn == Ecr.Str(o.rrn)) || (o.AuthorizationCode != null && l.Auth == Ecr.Str(o.AuthorizationCode))));
            bool referenced = isVoid || req.subtypeOfPayment >= (uint)EPaymentSubtypes.PAYMENT_SUBTYPE_REFERENCED_REFUND;
            if (referenced && (org == null || req.payAmount > org.Amount - org.Refunded || isVoid && req.payAmount != org.Amount))
            {
                if (resp != null) { resp.ErrorCode = "25"; resp.ErrorMsg = "ISLEM BULUNAMADI"; }
                return Err.SALE_NOT_FOUND;
            }
            if (isVoid) org.Voided = true; else if (org != null) org.Refunded += req.payAmount;
            var tx = new BankTx { Bkm = app.I.u16BKMId, Terminal = req.terminalId != null && req.terminalId.Length > 0 ? Ecr.Str(req.terminalId) : app.Terminal, Merchant = app.Merchant,
                Batch = app.Batch, Stan = ++app.Stan, Amount = req.payAmount, Auth = org?.Auth ?? ((app.Stan * 7919) % 1000000).ToString("000000"),
                Rrn = (DateTime.Now.ToString("yy") + DateTime.Now.DayOfYear.ToString("000")) + app.Stan.ToString("0000000"), Pan = org?.Pan ?? "", UniqueId = req.BankPaymentUniqueId, Type = req.typeOfPayment,
                IsRefund = true, Inst = req.numberOfinstallments, Time = DateTime.Now };
            Ecr.BankLog.Add(tx);
            Ecr.Eku.Add(new Doc { ZNo = Ecr.ZNo, FNo = Ecr.FNo, EJNo = ++Ecr.EJNo, Type = 201, Time = tx.Time, Lines = new List<string> { Ecr.Center(app.Name),
                Ecr.Center(isVoid ? "IPTAL" : "IADE"), Ecr.Row("TUTAR", Ecr.Money(tx.Amount)), "ONAY KODU: " + tx.Auth, "REF: " + tx.Rrn } });
            if (resp != null)
            {
                resp.BankPaymentUniqueId = tx.UniqueId ?? ""; resp.bankBkmId = tx.Bkm; resp.bankName = app.Name; resp.authorizeCode = tx.Auth; resp.pan = tx.Pan;
                resp.rrn = tx.Rrn; resp.terminalId = tx.Terminal; resp.merchantId = tx.Merchant; resp.batchNo = tx.Batch; resp.stanNo = tx.Stan; resp.payAmount = tx.Amount;
                resp.typeOfPayment = tx.Type; resp.numberOfInstallments = tx.Inst; resp.szDateTime = tx.Time.ToString("ddMMyyHHmmss");
            }
            return Err.OK;
        }

        public static uint FP3_FunctionBankingRefund(uint h, ref ST_PAYMENT_REQUEST request, uint timeout) => BankFunction(h, request, null);

        public static uint FP3_FunctionBankingRefundExt(uint h, ref ST_PAYMENT_REQUEST request, ref ST_PAYMENT_RESPONSE response, uint timeout)
        {
            if (response == null) response = new ST_PAYMENT_RESPONSE();
            return response.retcode = BankFunction(h, request, response);
        }

        /// <summary>Refunds a payment taken by a value-added-service application, found by its provision id.</summary>
        public static uint FP3_FunctionVasPaymentRefund(uint h, ref ST_PAYMENT_REQUEST request, uint timeout)
        {
            uint r = Ecr.CheckIface(h);
            if (r != 0) return r;
            var req = request;
            if (req == null || req.payAmount == 0 || string.IsNullOrWhiteSpace(req.PaymentProvisionId)) return (uint)EPaymentErrorCode.INVALID_INPUT;
            var org = Ecr.BankLog.FirstOrDefault(l => !l.IsRefund && !l.Voided && l.Provision == req.PaymentProvisionId);
            if (org == null || req.payAmount > org.Amount - org.Refunded) return Err.SALE_NOT_FOUND;
            org.Refunded += req.payAmount;
            Ecr.BankLog.Add(new BankTx { Bkm = org.Bkm, Terminal = org.Terminal, Batch = org.Batch, Amount = req.payAmount, Auth = org.Auth, Provision = org.Provision,
                Type = req.typeOfPayment, IsRefund = true, Time = DateTime.Now });
            return Err.OK;
        }

        /// <summary>End of day at the banks: the open batch of each (or of the one given) is totalled and closed.</summary>
        public static uint FP3_FunctionBankingBatch(uint h, ushort bkmId, ref ushort count, ref ST_MULTIPLE_BANK_RESPONSE[] responses, uint timeout)
        {
            uint r = Ecr.CheckIface(h);
            if (r != 0) return r;
            if (Ecr.AnyOpen()) return Err.UNFINISHED;
            var apps = Ecr.BankApps.Where(a => bkmId == 0 || a.I.u16BKMId == bkmId).ToList();
            if (apps.Count == 0) return Err.NO_RECORD;
            if (responses == null || responses.Length < apps.Count) responses = new ST_MULTIPLE_BANK_RESPONSE[apps.Count];
            var lines = new List<string> { Ecr.Center("BANKA GUN SONU") };
            for (int i = 0; i < apps.Count; i++)
            {
                var a = apps[i];
                var txs = Ecr.BankLog.Where(l => l.Bkm == a.I.u16BKMId && l.Batch == a.Batch && !l.Voided).ToList();
                responses[i] = new ST_MULTIPLE_BANK_RESPONSE { bankBkmId = a.I.u16BKMId, bankName = a.Name, terminalId = a.Terminal, batchNo = a.Batch,
                    numberOfSale = (ushort)txs.Count(l => !l.IsRefund), totalSaleAmount = (uint)txs.Where(l => !l.IsRefund).Sum(l => (long)l.Amount),
                    numberOfRefund = (ushort)txs.Count(l => l.IsRefund), totalRefundAmount = (uint)txs.Where(l => l.IsRefund).Sum(l => (long)l.Amount) };
                lines.Add(Ecr.Row(a.Name + " GRUP " + a.Batch, Ecr.Money(responses[i].totalSaleAmount - responses[i].totalRefundAmount)));
                a.Batch++;
            }
            count = (ushort)apps.Count;
            Ecr.Eku.Add(new Doc { ZNo = Ecr.ZNo, FNo = Ecr.FNo, EJNo = ++Ecr.EJNo, Type = 202, Time = DateTime.Now, Lines = lines });
            return Err.OK;
        }

        /// <summary>Looks a bank payment up by the unique id the application gave it.</summary>
        public static uint FP3_FunctionPaymentCheck(uint h, char[] uniqueId, ref ST_PAYMENT_RESPONSE response, uint timeout)
        {
            uint r = Ecr.CheckIface(h);
            if (r != 0) return r;
            string id = new string(uniqueId ?? new char[0]).TrimEnd('\0').Trim();
            var b = Ecr.BankLog.LastOrDefault(l => id != "" && l.UniqueId == id);
            if (response == null) response = new ST_PAYMENT_RESPONSE();
            if (b == null) { response.ErrorCode = "25"; response.ErrorMsg = "ISLEM BULUNAMADI"; return response.retcode = Err.SALE_NOT_FOUND; }
            response.BankPaymentUniqueId = id; response.bankBkmId = b.Bkm; response.bankName = Ecr.BankApps.FirstOrDefault(a => a.I.u16BKMId == b.Bkm)?.Name ?? "";
            response.authorizeCode = b.Auth ?? ""; response.pan = b.Pan ?? ""; response.rrn = b.Rrn ?? ""; response.terminalId = b.Terminal ?? ""; response.batchNo = b.Batch;
            response.stanNo = b.Stan; response.payAmount = b.Amount; response.typeOfPayment = b.Type; response.numberOfInstallments = b.Inst;
            response.szDateTime = b.Time.ToString("ddMMyyHHmmss"); response.ErrorCode = b.Voided ? "12" : "00"; response.ErrorMsg = b.Voided ? "IPTAL EDILMIS" : "ONAYLI";
            return response.retcode = Err.OK;
        }

        public static uint FP3_FileSystem_DirListFiles(uint h, string dir, ref ST_FILE[] files, short max, ref short count)
        {
            uint r = Ecr.CheckIface(h);
            if (r != 0) return r;
            dir = (dir ?? "").TrimEnd('\0').Trim();
            if (!Ecr.Dirs.Contains(dir)) return Err.FILE;
            var list = Ecr.Files.Where(f => f.Key.StartsWith(dir + "/")).Take(Math.Max((int)max, 0)).ToList();
            if (files == null || files.Length < list.Count) Array.Resize(ref files, list.Count);
            for (int i = 0; i < list.Count; i++) files[i] = new ST_FILE { fileName = list[i].Key.Substring(dir.Length + 1), fileSize = list[i].Value.Length };
            count = (short)list.Count;
            return Err.OK;
        }
        #endregion
    }
}
