// Stand-in for the generated WCF client of the TSM unique-ID web service (ServiceReference1), which
// cannot be reached here. It does the service's work in process: it gives each request a new
// 24-byte unique ID (branch code, date and time, a running number) and signs it with an RSA-2048
// key made at start, so TsmSign.Bin holds the 256-byte signature the simulator hands to FP3_Start.
using System;
using System.Security.Cryptography;
using System.Text;
using System.Threading;

namespace ServiceReference1
{
    public class Header
    {
        public string UserName { get; set; }
        public string Password { get; set; }
        public string FirmCode { get; set; }
    }

    public class TSM_GetUniqueIdIn
    {
        public Header Header_Info { get; set; }
        public string BranchCode { get; set; }
    }

    public class HexBin
    {
        public byte[] Bin { get; set; }
        public string HexStr { get; set; }
    }

    public class TSM_GetUniqueIdOut
    {
        public HexBin UniqueID { get; set; }
        public HexBin TsmSign { get; set; }
        public string ResultMessage { get; set; }
    }

    public class TsmUniqueIDClntWsSoapClient
    {
        static readonly RSACryptoServiceProvider Key = new RSACryptoServiceProvider(2048);
        static int counter;

        public TSM_GetUniqueIdOut TSM_GetUniqueId(TSM_GetUniqueIdIn request)
        {
            byte[] id = new byte[24];
            byte[] branch = Encoding.ASCII.GetBytes((request.BranchCode ?? "").PadLeft(8, '0'));
            Array.Copy(branch, branch.Length - 8, id, 0, 8);
            Array.Copy(BitConverter.GetBytes(DateTime.Now.Ticks), 0, id, 8, 8);
            Array.Copy(BitConverter.GetBytes(Interlocked.Increment(ref counter)), 0, id, 16, 4);
            byte[] sign;
            lock (Key) sign = Key.SignData(id, new SHA256CryptoServiceProvider());
            return new TSM_GetUniqueIdOut
            {
                UniqueID = new HexBin { Bin = id, HexStr = BitConverter.ToString(id).Replace("-", "") },
                TsmSign = new HexBin { Bin = sign, HexStr = BitConverter.ToString(sign).Replace("-", "") },
                ResultMessage = "SUCCESS"
            };
        }
    }
}
