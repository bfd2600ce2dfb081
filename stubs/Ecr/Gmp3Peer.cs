// Stand-in for the fiscal device (NGCR) side of the GMP3 coupling with GMP3Library, for the ECR stand-in and the tests: answers the Init, Key
// and Close requests with the test certificates of make-certs.sh, checks the PC's close proof, then unwraps the encrypted command frames
// and wraps the replies on the same CBC chain.
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using GMP3Coupling;

namespace Ecr
{
	public class Gmp3Peer
	{
		// The 2048-bit MODP group of RFC 3526 and its generator.
		static readonly Byte[] P = Enumerable.Range(0, 256).Select(i => Convert.ToByte(("FFFFFFFFFFFFFFFFC90FDAA22168C234C4C6628B80DC1CD129024E088A67CC74" +
			"020BBEA63B139B22514A08798E3404DDEF9519B3CD3A431B302B0A6DF25F14374FE1356D6D51C245E485B576625E7EC6F44C42E9A637ED6B0BFF5CB6F406B7ED" +
			"EE386BFB5A899FA5AE9F24117C4B1FE649286651ECE45B3DC2007CB8A163BF0598DA48361C55D39A69163FA8FD24CF5F83655D23DCA3AD961C62F356208552BB" +
			"9ED529077096966D670C354E4ABC9804F1746C08CA18217C32905E462E36CE3BE39E772C180E86039B2783A2EC07A28FB5C55DF06F4C52C9DE2BCBF6955817183" +
			"995497CEA956AE515D2261898FA051015728E5A8AACAA68FFFFFFFFFFFFFFFF").Substring(2 * i, 2), 16)).ToArray();
		static readonly Byte[] G = { 2 };

		public String SerialNumber = "TE00000001", Model = "ECR Model", Vendor = "ECR Vendor", PosNumber = "1";
		public bool Coupled;

		private X509Certificate2 cert;
		private Byte[] red, rngcr, kenc, khmac, ivClose, ivInitial, chain;

		public Gmp3Peer(String pfxPath)
		{
			cert = new X509Certificate2(pfxPath, "", X509KeyStorageFlags.Exportable);
		}

		// Makes the test certificates in folder (with make-certs.sh of the program's folder, and openssl) unless they are there.
		public static void MakeCertificates(String folder)
		{
			if (File.Exists(Path.Combine(folder, "ECR.pfx")))
				return;
			String script = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "make-certs.sh");
			using (Process p = Process.Start(new ProcessStartInfo("bash", "\"" + script + "\" \"" + folder + "\"") { UseShellExecute = false }))
			{
				p.WaitForExit();
				if (p.ExitCode != 0)
					throw new Exception(script + " failed");
			}
		}

		public Byte[] Init(Byte[] request)
		{
			GMP3CouplingMessage req = new GMP3CouplingMessage(false, request);
			red = req.FindLine(GMP3CouplingField.Random16bytesRequest).Data;
			rngcr = GMP3Helper.CreateRandomByteArray(16);
			kenc = null;
			Coupled = false;
			return Response(GMP3CouplingMessage.Init, GMP3NGCRCouplingError.NO_ERROR)
				.Add(GMP3CouplingField.ECRSerialNumber, SerialNumber)
				.Add(GMP3CouplingField.ECRModel, Model)
				.Add(GMP3CouplingField.ECRVendorName, Vendor)
				.Add(GMP3CouplingField.ECRPOSNumber, PosNumber)
				.Add(GMP3CouplingField.InitRspCert, cert.RawData)
				.Add(GMP3CouplingField.InitRspP, P)
				.Add(GMP3CouplingField.InitRspG, G)
				.Add(GMP3CouplingField.Random16bytesResponse, rngcr).ToArray();
		}

		// A = g^a signed with the device key; the keys come from PRM = B^a as GMP3Library derives them.
		public Byte[] Key(Byte[] request)
		{
			GMP3CouplingMessage req = new GMP3CouplingMessage(false, request);
			if (red == null)
				return Response(GMP3CouplingMessage.Key, GMP3NGCRCouplingError.WRONG_SEQUENCE).ToArray();
			Byte[] a = GMP3Helper.CreateRandomByteArray(255);
			Byte[] A = GMP3Helper.CreateCryptogram(P, G, a);
			Byte[] signature;
			using (RSA rsa = cert.GetRSAPrivateKey())
				signature = rsa.SignData(A, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
			Byte[] prm = GMP3Helper.CreateCryptogram(P, req.FindLine(GMP3CouplingField.Cryptogram).Data, a);
			Byte[] seed;
			using (var r1 = new DiffieHellman.BigInteger(red, 16))
			using (var r2 = new DiffieHellman.BigInteger(rngcr, 16))
			using (var sum = r1 + r2)
				seed = sum.GetBytes();
			Byte[] ms = new Byte[32];
			khmac = new Byte[32];
			ivClose = new Byte[16];
			kenc = new Byte[32];
			GMP3Helper.TLS12_PRF_SHA256(prm, GMP3Helper.Enc.GetBytes("GMP3 istek"), seed, ref ms);
			GMP3Helper.TLS12_PRF_SHA256(ms, GMP3Helper.Enc.GetBytes("GMP3 anahtarlar"), seed, ref khmac);
			GMP3Helper.TLS12_PRF_SHA256(khmac, GMP3Helper.Enc.GetBytes("GMP3 anahtarlar"), seed, ref ivClose);
			GMP3Helper.TLS12_PRF_SHA256(ivClose, GMP3Helper.Enc.GetBytes("GMP3 anahtarlar"), seed, ref kenc);
			ivInitial = red.Select((b, i) => (Byte)(b ^ rngcr[i])).ToArray();
			return Response(GMP3CouplingMessage.Key, GMP3NGCRCouplingError.NO_ERROR)
				.Add(GMP3CouplingField.Cryptogram, A)
				.Add(GMP3CouplingField.KeyRespRSASignatureA, signature).ToArray();
		}

		// The close proof: data1 is 32 bytes 0xFF, data2 the PC's unique value with its HMAC under Khmac, both on one AES chain.
		public Byte[] Close(Byte[] request)
		{
			GMP3CouplingMessage req = new GMP3CouplingMessage(true, request);
			if (kenc == null)
				return Response(GMP3CouplingMessage.Close, GMP3NGCRCouplingError.WRONG_SEQUENCE).ToArray();
			bool ok;
			try
			{
				Byte[] iv = ivClose;
				Byte[] data1 = GMP3Helper.AesDecrypt(kenc, iv, req.FindLine(GMP3CouplingField.CloseData1).Data, ref iv);
				Byte[] data2 = GMP3Helper.AesDecrypt(kenc, iv, req.FindLine(GMP3CouplingField.CloseData2).Data, ref iv);
				ok = data1.SequenceEqual(GMP3Helper.CreateFFbyteArray(32)) && data2.Length == 96
					&& Hmac(data2.Take(64).ToArray()).SequenceEqual(data2.Skip(64));
			}
			catch (CryptographicException)
			{
				ok = false;
			}
			if (!ok)
				return Response(GMP3CouplingMessage.Close, GMP3NGCRCouplingError.WRONG_CLOSE_DATA).ToArray();
			chain = ivInitial;
			Coupled = true;
			return Response(GMP3CouplingMessage.Close, GMP3NGCRCouplingError.NO_ERROR).ToArray();
		}

		// A command frame of GMP3Library.Encrypt: on the chain, or on the initial IV where the command ('0' at index 3) starts the chain anew.
		public Byte[] Unwrap(Byte[] frame)
		{
			int length = frame.Length > 5 ? frame[1] << 8 | frame[2] : -1;
			Byte[] cipher = frame.Skip(3).Take(length).ToArray();
			if (frame[0] != 0x02 || frame.Length != length + 6 || frame[length + 5] != 0x03 || GMP3Helper.CRC16(cipher) != (frame[length + 3] << 8 | frame[length + 4]))
				throw new GMP3Exception(GMP3Error.WRONG_MESSAGE);
			for (int reset = 0; reset < 2; reset++)
			{
				Byte[] next = null;
				Byte[] plain = GMP3Helper.AesDecrypt(kenc, reset == 0 ? chain : ivInitial, cipher, ref next);
				int pad = plain[0];
				if (pad < 1 || pad > 32 || plain.Length < pad + 32)
					continue;
				Byte[] command = plain.Skip(pad).Take(plain.Length - pad - 32).ToArray();
				bool restart = command.Length > 3 && command[3] == 0x30;
				if (Hmac(command).SequenceEqual(plain.Skip(plain.Length - 32)) && (restart == (reset == 1) || chain.SequenceEqual(ivInitial)))
				{
					chain = next;
					return command;
				}
			}
			throw new GMP3Exception(GMP3Error.WRONG_HASH);
		}

		// The reply to the last command, as GMP3Library.Decrypt reads it.
		public Byte[] Wrap(Byte[] reply)
		{
			int pad = 32 - (reply.Length + 32) % 32;
			Byte[] plain = Enumerable.Repeat((Byte)pad, pad).Concat(reply).Concat(Hmac(reply)).ToArray();
			Byte[] cipher = GMP3Helper.AesEncrypt(kenc, chain, plain, ref chain);
			UInt16 crc = GMP3Helper.CRC16(cipher);
			return new Byte[] { 0x02, (Byte)(cipher.Length >> 8), (Byte)cipher.Length }.Concat(cipher)
				.Concat(new Byte[] { (Byte)(crc >> 8), (Byte)crc, 0x03 }).ToArray();
		}

		private Byte[] Hmac(Byte[] data)
		{
			using (HMACSHA256 hmac = new HMACSHA256(khmac))
				return hmac.ComputeHash(data);
		}

		private static GMP3CouplingMessage Response(Byte type, GMP3NGCRCouplingError error)
		{
			return new GMP3CouplingMessage(type).Add(GMP3CouplingField.ErrorCode, new Byte[] { (Byte)((int)error >> 8), (Byte)error });
		}
	}
}
