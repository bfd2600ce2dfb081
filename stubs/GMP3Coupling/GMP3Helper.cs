// Stand-in for the GMP3Coupling library's helpers that GMP3Library calls: the coupling message builders, the TLS 1.2 PRF (SHA-256),
// AES-CBC with the last block handed back as the next IV, CRC16 (CCITT, start 0xFFFF), modular exponentiation and the log texts.
using System;
using System.IO;
using System.Linq;
using System.Management;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;

namespace GMP3Coupling
{
	public static class GMP3Helper
	{
		public static readonly Encoding Enc = Encoding.GetEncoding(1254);

		// 64 hexadecimal characters: the SHA-256 of the machine's identity (WMI on Windows, else the machine id of the host).
		public static String GetPcUniqueId()
		{
			String id = "";
			try
			{
				using (ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT UUID FROM Win32_ComputerSystemProduct"))
					foreach (ManagementObject mo in searcher.Get())
						id += mo["UUID"];
			}
			catch
			{
			}
			if (id == "" && File.Exists("/etc/machine-id"))
				id = File.ReadAllText("/etc/machine-id").Trim();
			if (id == "")
				id = Environment.MachineName;
			using (SHA256 sha = SHA256.Create())
				return String.Concat(sha.ComputeHash(Encoding.ASCII.GetBytes(id)).Select(b => b.ToString("X2")));
		}

		// The version of the named assembly in the program's folder.
		public static String GetAppVersionString(String dllName)
		{
			return AssemblyName.GetAssemblyName(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, dllName)).Version.ToString();
		}

		public static Byte[] CreateRandomByteArray(int length)
		{
			Byte[] data = new Byte[length];
			using (RNGCryptoServiceProvider rnd = new RNGCryptoServiceProvider())
				rnd.GetBytes(data);
			return data;
		}

		public static Byte[] CreateFFbyteArray(int length)
		{
			return Enumerable.Repeat((Byte)0xFF, length).ToArray();
		}

		public static Byte[] ConvertToLog(String text)
		{
			return Enc.GetBytes(text + "\r\n");
		}

		public static Byte[] ConvertToLog(String text, Byte[] data)
		{
			return ConvertToLog(text + " " + BitConverter.ToString(data).Replace("-", " "));
		}

		public static Byte[] ConvertToLog(String text, String value)
		{
			return ConvertToLog(text + " " + value);
		}

		public static Int16 ConvertTwoBytesToShort(Byte high, Byte low)
		{
			return (Int16)((high << 8) | low);
		}

		public static UInt16 CRC16(Byte[] data)
		{
			int crc = 0xFFFF;
			foreach (Byte b in data)
			{
				crc ^= b << 8;
				for (int i = 0; i < 8; i++)
					crc = (crc & 0x8000) != 0 ? (crc << 1) ^ 0x1021 : crc << 1;
			}
			return (UInt16)crc;
		}

		// baseValue ^ exponent mod prime, all big-endian unsigned; the result has the prime's length.
		public static Byte[] CreateCryptogram(Byte[] prime, Byte[] baseValue, Byte[] exponent)
		{
			System.Numerics.BigInteger result = System.Numerics.BigInteger.ModPow(ToNumber(baseValue), ToNumber(exponent), ToNumber(prime));
			Byte[] bytes = result.ToByteArray().Reverse().SkipWhile(b => b == 0).ToArray();
			Byte[] padded = new Byte[Math.Max(prime.Length, bytes.Length)];
			bytes.CopyTo(padded, padded.Length - bytes.Length);
			return padded;
		}

		private static System.Numerics.BigInteger ToNumber(Byte[] bigEndian)
		{
			return new System.Numerics.BigInteger(bigEndian.Reverse().Concat(new Byte[] { 0 }).ToArray());
		}

		// TLS 1.2 PRF with HMAC-SHA256 (P_SHA256 of secret over label + seed), filling all of output.
		public static void TLS12_PRF_SHA256(Byte[] secret, Byte[] label, Byte[] seed, ref Byte[] output)
		{
			Byte[] labelSeed = label.Concat(seed).ToArray();
			using (HMACSHA256 hmac = new HMACSHA256(secret))
			{
				Byte[] a = labelSeed;
				for (int done = 0; done < output.Length; done += 32)
				{
					a = hmac.ComputeHash(a);
					Byte[] block = hmac.ComputeHash(a.Concat(labelSeed).ToArray());
					Array.Copy(block, 0, output, done, Math.Min(32, output.Length - done));
				}
			}
		}

		// AES-CBC without padding; ivOut gets the last cipher block, the IV of the next message of the chain.
		public static Byte[] AesEncrypt(Byte[] key, Byte[] iv, Byte[] data, ref Byte[] ivOut)
		{
			return Aes(true, key, iv, data, ref ivOut);
		}

		public static Byte[] AesDecrypt(Byte[] key, Byte[] iv, Byte[] data, ref Byte[] ivOut)
		{
			return Aes(false, key, iv, data, ref ivOut);
		}

		private static Byte[] Aes(bool encrypt, Byte[] key, Byte[] iv, Byte[] data, ref Byte[] ivOut)
		{
			using (RijndaelManaged aes = new RijndaelManaged { Mode = CipherMode.CBC, Padding = PaddingMode.None, Key = key, IV = iv })
			using (ICryptoTransform transform = encrypt ? aes.CreateEncryptor() : aes.CreateDecryptor())
			{
				Byte[] result = transform.TransformFinalBlock(data, 0, data.Length);
				ivOut = (encrypt ? result : data).Skip(data.Length - 16).ToArray();
				return result;
			}
		}

		public static GMP3CouplingMessage CreateInitMessage(String sn, DateTime date, String pcSerial, String pcVendor, String pcModel, String libraryInfo, Byte[] random16)
		{
			return Header(GMP3CouplingMessage.Init, sn, date, pcSerial, pcVendor, pcModel)
				.Add(GMP3CouplingField.EDLibraryInfo, libraryInfo)
				.Add(GMP3CouplingField.Random16bytesRequest, random16);
		}

		public static GMP3CouplingMessage CreateKeyReqMessage(String sn, DateTime date, String pcSerial, String pcVendor, String pcModel,
			String ecrSerial, String ecrVendor, String ecrModel, Byte[] cryptogramB, String ecrPos)
		{
			return Header(GMP3CouplingMessage.Key, sn, date, pcSerial, pcVendor, pcModel)
				.Add(GMP3CouplingField.ECRSerialNumber, ecrSerial)
				.Add(GMP3CouplingField.ECRVendorName, ecrVendor)
				.Add(GMP3CouplingField.ECRModel, ecrModel)
				.Add(GMP3CouplingField.Cryptogram, cryptogramB)
				.Add(GMP3CouplingField.ECRPOSNumber, ecrPos);
		}

		public static GMP3CouplingMessage CreateCloseMessage(String sn, DateTime date, String pcSerial, String pcVendor, String pcModel,
			String ecrSerial, String ecrVendor, String ecrModel, Byte[] data1, String ecrPos, Byte[] data2)
		{
			return Header(GMP3CouplingMessage.Close, sn, date, pcSerial, pcVendor, pcModel)
				.Add(GMP3CouplingField.ECRSerialNumber, ecrSerial)
				.Add(GMP3CouplingField.ECRVendorName, ecrVendor)
				.Add(GMP3CouplingField.ECRModel, ecrModel)
				.Add(GMP3CouplingField.CloseData1, data1)
				.Add(GMP3CouplingField.ECRPOSNumber, ecrPos)
				.Add(GMP3CouplingField.CloseData2, data2);
		}

		private static GMP3CouplingMessage Header(Byte type, String sn, DateTime date, String pcSerial, String pcVendor, String pcModel)
		{
			return new GMP3CouplingMessage(type)
				.Add(GMP3CouplingField.Receiver, sn)
				.Add(GMP3CouplingField.DateTime, date.ToString("yyyyMMddHHmmss"))
				.Add(GMP3CouplingField.EDSerialNumber, pcSerial)
				.Add(GMP3CouplingField.EDVendorName, pcVendor)
				.Add(GMP3CouplingField.EDModel, pcModel);
		}
	}
}
