using System;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using BankComm;
using Ecr;
using Normevio;
using Serv;
using Xunit;

namespace EnterpriseApplications.Tests
{
    public class NormevioTests
    {
        static readonly string Folder = Path.GetDirectoryName(typeof(GMP3Library).Assembly.Location);
        static int port = 59100;

        static NormevioTests()
        {
            Gmp3Peer.MakeCertificates(Folder);
        }

        // The ECR stand-in connects to the PC's server as in FormMain; returns the driver on the accepted link.
        static FP Connect()
        {
            var server = new FPTcpServ();
            Socket socket = null;
            var connected = new ManualResetEvent(false);
            server.Connected += (s, cs) => { socket = cs; connected.Set(); };
            int p = Interlocked.Increment(ref port);
            server.Start(p);
            var device = new Device(Path.Combine(Folder, "ECR.pfx"));
            new Thread(() => { try { device.Connect(p); } catch (IOException) { } }) { IsBackground = true }.Start();
            Assert.True(connected.WaitOne(10000));
            server.Stop();
            return new FP { port = new TCP_Serial(socket) { ReadTimeout = 15000, WriteTimeout = 15000 } };
        }

        static Bank BankOn(FP fp)
        {
            var bank = new Bank();
            bank.Init();
            bank.SetPort(fp.port);
            bank.KeyExpired += () => bank.SetKeys(fp.TGetKeys());
            return bank;
        }

        // ParkApp reads the bank's key once, at connect; a key the device renews is met here only.
        [Fact]
        public void ABankCommandUnderAnExpiredKeyFetchesTheNewKeyAndGoesAgain()
        {
            GMP3Library.ResetCouplingVariables();
            var fp = Connect();
            fp.DoGMP3Coupling();
            fp.GMP3_Force = true;
            var bank = BankOn(fp);
            Assert.Equal(0, bank.Pay(10, 1, 1, 1, null, DateTime.Now));
            // a new key from the device expires the bank's; KeyExpired fetches it and the command goes again
            fp.TGetKeys();
            Assert.Equal(0, bank.Pay(1, 1, 2, 1, null, DateTime.Now));
        }

        // A table larger than a frame goes and comes back in parts; a refusal of the device is thrown with its code, text and command.
        [Fact]
        public void ArticleTableLargerThanAFrameReadsBackTheSameAndARefusedRowIsThrown()
        {
            var fp = Connect();
            var art = BankOn(fp).GetArticle_Service();
            string csv = "ID,NAME,PRICE,UnMs,PrGr,ArGr,Bcd,QTYinSTOCK\r\n1,Türk kaveşi,3.25,kg,1111,1,123456,20\r\n5,Pasta,0.79,pcs,1115,1,120453,150"
                + string.Concat(Enumerable.Range(10, 2000).Select(i => "\r\n" + i + ",Ürün " + i + ",1.50,pcs,1111,1," + i + ",1"));
            art.ArticleProgram(new UTF8Encoding(true).GetBytes(csv));
            Assert.Equal(csv, Encoding.UTF8.GetString(art.ArticleRead()));
            Assert.Equal("FP 1: Wrong article row: x,Bad;AA", Assert.Throws<FPException>(() => art.ArticleProgram(Encoding.UTF8.GetBytes("ID\r\nx,Bad"))).Message);
        }
    }
}
