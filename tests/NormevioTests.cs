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
        static FP Connect(out Device ecr)
        {
            var server = new FPTcpServ();
            Socket socket = null;
            var connected = new ManualResetEvent(false);
            server.Connected += (s, cs) => { socket = cs; connected.Set(); };
            int p = Interlocked.Increment(ref port);
            server.Start(p);
            var device = ecr = new Device(Path.Combine(Folder, "ECR.pfx"));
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

        [Fact]
        public void CashSaleOfTwoItemsClosesWithTotalVatAndChange()
        {
            var fp = Connect(out Device ecr);
            fp.TOpenReceipt(FP.SaleType.Sale, true, false, null);
            fp.TSellItem(new FP.Article("Çay", "1111", 1, "pcs"), 3.50m, 2);
            fp.TSellItem(new FP.Article("Simit", "1112", 2, "pcs"), 4.25m, 1);
            Assert.Equal(11.25m, fp.TSubtotal(false, 0));
            Assert.Equal(8.75m, fp.TPayment(fp.TGetPayType(0), 20));
            fp.CloseFiscalReceipt();
            Assert.False(fp.GetStatus().OpenFiscalReceipt);
            var x = new FP.ZRepData(fp);
            Assert.Equal(new[] { 1m, 11.25m, 1.56m, 11.25m }, new[] { x.Receipts, x.Total, x.Get("Vat"), x.Get("Pay0") });
            Assert.Contains(ecr.Paper, l => l.StartsWith("PARA ÜSTÜ") && l.EndsWith(" 8.75"));
            Assert.Equal(1, fp.GetLastDailyReportInfo().NoLastDailyReceipt);
        }

        [Fact]
        public void CancelledReceiptLeavesNoSale()
        {
            var fp = Connect(out Device ecr);
            fp.TOpenReceipt(FP.SaleType.Sale, false, false, null);
            fp.TSellItem(new FP.Article("Çay", "1111", 1, "pcs"), 3.50m, 2);
            fp.CancelFiscalReceipt();
            var x = new FP.ZRepData(fp);
            Assert.Equal(new[] { 0m, 0m, 1m }, new[] { x.Total, x.Receipts, x.Get("Cancelled") });
        }

        [Fact]
        public void ZReportResetsTheDailyTotalsOfTheXReport()
        {
            var fp = Connect(out Device ecr);
            fp.TOpenReceipt(FP.SaleType.Sale, false, false, null);
            fp.TSellDep(new FP.DepInfo(1, "Test Department", 5M, FP.DepFreePrice.Prohibited), 5M, 1M);
            fp.CloseReceiptInCash();
            Assert.Equal(5m, new FP.ZRepData(fp).Total);
            FP.ZRepData z = fp.ReportDaily2();
            Assert.Equal(new[] { 1m, 5m }, new[] { (decimal)z.ZNo, z.Total });
            var x = new FP.ZRepData(fp);
            Assert.Equal(new[] { 2m, 0m }, new[] { (decimal)x.ZNo, x.Total });
            var info = fp.GetLastDailyReportInfo();
            Assert.Equal(new[] { 0, 1 }, new[] { info.NoLastDailyReceipt, info.NoLastZRep });
        }

        [Fact]
        public void DeviceRefusesOutOfOrderCommands()
        {
            var fp = Connect(out Device ecr);
            Func<Action, string> refusal = a => Assert.Throws<FPException>(a).Message;
            fp.TOpenReceipt(FP.SaleType.Sale, false, false, null);
            Assert.StartsWith("FP 5: No sale;50", refusal(() => fp.TPayment(fp.TGetPayType(0), 5)));
            Assert.Contains("Open fiscal receipt", refusal(() => fp.TOpenReceipt(FP.SaleType.Sale, false, false, null)));
            Assert.Contains("Not enough", refusal(() => fp.TSellItem(new FP.Article("X", "1119", 1, "pcs"), 1, 1)));
            fp.TSellItem(new FP.Article("X", "1111", 1, "pcs"), 10, 1);
            fp.TPayment(fp.TGetPayType(0), 4);
            Assert.Contains("Not paid", refusal(() => fp.CloseFiscalReceipt()));
            Assert.Contains("Payment started", refusal(() => fp.TVoidLast()));
            Assert.Contains("Free price prohibited", refusal(() => fp.TSellDep(new FP.DepInfo(1, "D", 5M, FP.DepFreePrice.Prohibited), 6M, 1M)));
        }

        [Fact]
        public void Gmp3CouplingThenAnEncryptedSaleCloses()
        {
            GMP3Library.ResetCouplingVariables();
            var fp = Connect(out Device ecr);
            Assert.True(fp.CheckIfGMP3CouplingIsReqiered());
            fp.DoGMP3Coupling();
            Assert.False(fp.CheckIfGMP3CouplingIsReqiered());
            Assert.Contains("GMP3 required", Assert.Throws<FPException>(() => fp.TGetKeys()).Message);
            fp.GMP3 = true;
            int encrypted = 0;
            GMP3Library.GMP3LogEventHandler count = (d, cp, t) => { if (t == GMP3Library.GMP3LogEventType.RequestGMP3packet) encrypted++; };
            GMP3Library.GMP3PortLog += count;
            try
            {
                Assert.Contains("Wrong unique receipt number", Assert.Throws<FPException>(() => fp.TOpenReceipt(FP.SaleType.Sale, false, false, null)).Message);
                fp.TOpenReceipt(FP.SaleType.Sale, false, false, null, fp.TGetUniqueReceiptNumber());
                fp.TSellItem(new FP.Article("Çay", "1111", 1, "pcs"), 10, 1);
                fp.TPayment(fp.TGetPayType(0), -1);
                fp.CloseFiscalReceipt();
            }
            finally { GMP3Library.GMP3PortLog -= count; }
            Assert.Equal(6, encrypted);
            Assert.Equal(10m, new FP.ZRepData(fp).Total);
        }

        [Fact]
        public void CardPaymentIsApprovedWithSlipsOrDeclinedWith14()
        {
            GMP3Library.ResetCouplingVariables();
            var fp = Connect(out Device ecr);
            fp.DoGMP3Coupling();
            fp.GMP3_Force = true;
            var bank = BankOn(fp);
            fp.TOpenReceipt(FP.SaleType.Sale, false, false, null, fp.TGetUniqueReceiptNumber());
            fp.TSellItem(new FP.Article("Çay", "1111", 1, "pcs"), 10, 1);
            Assert.Equal(0, bank.Pay(10, 1, 1, 1, null, DateTime.Now));
            bank.SaleRcpReq();
            Assert.Equal(2, bank.RcpsBufCount);
            fp.TPayment(fp.TGetPayType(1), 10);
            bank.RcpsSendForLaterPrinting();
            fp.CloseFiscalReceipt();
            Assert.DoesNotContain("@fw1     İŞYERİ NÜSHASI", ecr.Paper);
            fp.TForcePrintBankSellerRcps();
            Assert.Contains("@fw1     İŞYERİ NÜSHASI", ecr.Paper);
            Assert.Equal(10m, new FP.ZRepData(fp).Get("Pay1"));
            Assert.Equal(14, bank.Pay(5000, 1, 2, 1, null, DateTime.Now));
            // a new key from the device expires the bank's; KeyExpired fetches it and the command goes again
            fp.TGetKeys();
            Assert.Equal(0, bank.Pay(1, 1, 2, 1, null, DateTime.Now));
        }

        [Fact]
        public void ArticlesProgrammedFromCsvReadBackTheSame()
        {
            var fp = Connect(out Device ecr);
            var art = BankOn(fp).GetArticle_Service();
            string csv = "ID,NAME,PRICE,UnMs,PrGr,ArGr,Bcd,QTYinSTOCK\r\n1,Türk kaveşi,3.25,kg,1111,1,123456,20\r\n5,Pasta,0.79,pcs,1115,1,120453,150"
                + string.Concat(Enumerable.Range(10, 2000).Select(i => "\r\n" + i + ",Ürün " + i + ",1.50,pcs,1111,1," + i + ",1"));
            art.ArticleProgram(new UTF8Encoding(true).GetBytes(csv));
            Assert.Equal(csv, Encoding.UTF8.GetString(art.ArticleRead()));
            Assert.Throws<FPException>(() => art.ArticleProgram(Encoding.UTF8.GetBytes("ID\r\nx,Bad")));
        }

        [Fact]
        public void DisplayKeepsItsTextAndTheDiagnosticPrintsIt()
        {
            var fp = Connect(out Device ecr);
            var lcd = BankOn(fp).GetLCD_Service();
            lcd.LCD_WRITE("ABCDEFGHKLMNOP");
            lcd.LCD_OFF();
            fp.Diagnostic();
            Assert.Contains("EKRAN: KAPALI ABCDEFGHKLMNOP", ecr.Paper);
        }
    }
}
