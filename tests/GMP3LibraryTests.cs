/*
 * Pairs the static GMP3Library with a device-side peer, using certificates made once in the test
 * folder. It then checks that both sides read each other's encrypted frames, and that damaged
 * frames, a foreign certificate and a bad signature are refused. Pair runs the init, key and close
 * round trips in that order, each library message feeding the next peer call. This lets a tamper
 * function alter the key response before the library verifies it.
 */
using System;
using System.IO;
using System.Text;
using Ecr;
using GMP3Coupling;
using Normevio;
using Xunit;

namespace EnterpriseApplications.Tests
{
    public class GMP3LibraryTests
    {
        const string Sn = "TE00000001";
        static readonly string Folder = Path.GetDirectoryName(typeof(GMP3Library).Assembly.Location);

        /// <summary>
        /// Writes the certificate files once, before any test builds a peer from ECR.pfx or
        /// OTHER.pfx.
        /// </summary>
        static GMP3LibraryTests()
        {
            Gmp3Peer.MakeCertificates(Folder);
        }

        // Runs the three coupling round trips between GMP3Library and the device side; tamper may change the Key response.
        static Gmp3Peer Pair(string pfx = "ECR.pfx", Func<byte[], byte[]> tamper = null)
        {
            var peer = new Gmp3Peer(Path.Combine(Folder, pfx));
            // Clears the coupling state the library keeps statically, so a pairing left by an
            // earlier test cannot carry over into this one.
            GMP3Library.ResetCouplingVariables();
            byte[] key = GMP3Library.VerifyInitRespAndCreateKeyReq(Sn, peer.Init(GMP3Library.GetCouplingInitMessage(Sn)));
            byte[] keyResp = peer.Key(key);
            byte[] close = GMP3Library.VerifyKeyRespAndCreateCloseMsg(Sn, tamper == null ? keyResp : tamper(keyResp));
            GMP3Library.VerifyCloseResp(peer.Close(close));
            return peer;
        }

        [Fact]
        public void PairingEndsCoupledAndCommandsRoundTripOnOneChain()
        {
            var log = new StringBuilder();
            // Decodes each log chunk with the code page that comes with it. The handler is removed
            // right after pairing because the event is static and would otherwise keep collecting
            // in later tests.
            GMP3Library.GMP3LogEventHandler logger = (data, codePage, type) => log.Append(Encoding.GetEncoding(codePage).GetString(data));
            GMP3Library.GMP3PortLog += logger;
            var peer = Pair();
            GMP3Library.GMP3PortLog -= logger;
            Assert.Contains("GMP3 pairing ended successful.", log.ToString());
            Assert.True(GMP3Library.IsGMP3Coupled);
            Assert.True(peer.Coupled);
            // the second command goes on the chain of the first; the third ('0' at index 3) starts it anew
            foreach (var cmd in new[] { "2p;1", "50;1;-;1", "50;0;-;0" })
            {
                byte[] got = peer.Unwrap(GMP3Library.Encrypt(Encoding.ASCII.GetBytes(cmd)));
                Assert.Equal(cmd, Encoding.ASCII.GetString(got));
                // The reply is lengthened by 7 x's per command character. For 2p;1 that is 3 + 4 +
                // 28 = 35 bytes.
                byte[] reply = Encoding.ASCII.GetBytes("OK " + cmd + new string('x', cmd.Length * 7));
                Assert.Equal(reply, GMP3Library.Decrypt(peer.Wrap(reply)));
            }
        }

        [Theory]
        [InlineData(2, GMP3Error.WRONG_CRC)]
        [InlineData(1, GMP3Error.WRONG_END_BYTE)]
        public void DamagedResponseFrameIsRefused(int fromEnd, GMP3Error error)
        {
            var peer = Pair();
            peer.Unwrap(GMP3Library.Encrypt(Encoding.ASCII.GetBytes("2p;1")));
            byte[] frame = peer.Wrap(Encoding.ASCII.GetBytes("reply"));
            // XOR with 0x55 changes the chosen byte. A change to the second-to-last byte is
            // expected to fail the CRC check, and a change to the last byte the end byte check.
            frame[frame.Length - fromEnd] ^= 0x55;
            Assert.Equal(error, Assert.Throws<GMP3Exception>(() => GMP3Library.Decrypt(frame)).Error);
        }

        [Fact]
        public void PairingRefusesAForeignCertificateAndABadSignature()
        {
            Assert.Equal(GMP3Error.CERTIFICATE_INVALID_ISSUER, Assert.Throws<GMP3Exception>(() => Pair("OTHER.pfx")).Error);
            var e = Assert.Throws<GMP3Exception>(() => Pair(tamper: resp =>
            {
                var msg = new GMP3CouplingMessage(false, resp);
                // Flips one bit inside the KeyRespRSASignatureA field and reserialises the
                // message, so the rest of the response still parses.
                msg.FindLine(GMP3CouplingField.KeyRespRSASignatureA).Data[10] ^= 1;
                return msg.ToArray();
            }));
            Assert.Equal(GMP3Error.RSA_SIGNATURE_ERROR, e.Error);
            // A refused pairing leaves the library uncoupled.
            Assert.False(GMP3Library.IsGMP3Coupled);
        }
    }
}
