/*
 * Runs a three-round pairing handshake with an NGCR peer, then wraps and unwraps traffic with the
 * keys that handshake produces. The caller sends the bytes from GetCouplingInitMessage and passes
 * the reply to VerifyInitRespAndCreateKeyReq. It sends that result and passes the reply to
 * VerifyKeyRespAndCreateCloseMsg, then sends that result and passes the final reply to
 * VerifyCloseResp. Each step reads static fields left by the one before: random bytes, the peer
 * certificate, the DH prime and the private value. After VerifyCloseResp, Encrypt adds an HMAC,
 * pads, CBC-encrypts and frames a request, and Decrypt reverses this for the reply. Encrypt and
 * Decrypt pass the CBC chaining value to each other through the IV fields.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;
using GMP3Coupling;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Management;
using DiffieHellman;
using System.Security.Cryptography.X509Certificates;

namespace Normevio
{
	/// <summary>
	/// All state is static, so the process holds one pairing at a time, and every caller shares the
	/// same keys and chaining IVs.
	/// </summary>
	public class GMP3Library
	{
		/// <summary>
		/// Code page handed to every log event raised by this class.
		/// </summary>
		public const int DefaultCodepage = 1254;

		/// <summary>
		/// Filled by the static constructor and keeps this default if that lookup throws; it is
		/// sent to the peer as part of the library info string.
		/// </summary>
		private static String Version = "0.0.0.0";
		/// <summary>
		/// Cleared at the start of GetCouplingInitMessage and set true only when VerifyCloseResp
		/// accepts a zero error code.
		/// </summary>
		public static Boolean IsGMP3Coupled = false;

		/// <summary>
		/// Kenc and Khmac are derived in VerifyKeyRespAndCreateCloseMsg, but they are loaded into
		/// aesAlg and hmac only by VerifyCloseResp.
		/// </summary>
		private static Byte[] Kenc = new Byte[32];
		private static Byte[] Khmac = new Byte[32];
		/// <summary>
		/// Copy of IV taken when pairing completes; Reset restores IV from it.
		/// </summary>
		private static Byte[] IVinitial = new Byte[16];
		/// <summary>
		/// IV for the next Encrypt. AesDecrypt overwrites it with the last ciphertext block of each
		/// reply, which chains requests to replies.
		/// </summary>
		private static Byte[] IV = new Byte[16];
		/// <summary>
		/// Last ciphertext block of the most recent request; AesDecrypt uses it as the IV for the
		/// matching reply.
		/// </summary>
		private static Byte[] IVnew = new Byte[16];

		/// <summary>
		/// Shared cipher object. Its mode and padding are set in the static constructor, and its
		/// key is set in VerifyCloseResp.
		/// </summary>
		static RijndaelManaged aesAlg = new RijndaelManaged();
		/// <summary>
		/// Shared HMAC object. Its key is switched twice while the close message is built and is
		/// left at Khmac for later Encrypt and Decrypt calls.
		/// </summary>
		private static HMACSHA256 hmac = new HMACSHA256();

		/// <summary>
		/// Add and remove are synchronized so concurrent subscribers do not lose each other's
		/// handlers.
		/// </summary>
		public static event GMP3LogEventHandler GMP3PortLog
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { gmp3LogEventHandler += value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { gmp3LogEventHandler -= value; }
		}

		/// <summary>
		/// The first eight values mark stages of Encrypt and Decrypt in the order they happen;
		/// CouplingText marks readable handshake progress lines.
		/// </summary>
		public enum GMP3LogEventType { Request, RequestWithHashAndPadding, RequestEncrypted, RequestGMP3packet, Response, ResponseWithHashAndPadding, ResponseEncrypted, ResponseGMP3packet, CouplingText = 255 }
		public delegate void GMP3LogEventHandler(byte[] data, int code_page, GMP3LogEventType type);
		/// <summary>
		/// Every raise in this class checks this field for null first, so having no subscriber only
		/// skips logging.
		/// </summary>
		private static GMP3LogEventHandler gmp3LogEventHandler = null;

		public static String GetVersion() { return Version; }

		/// <summary>
		/// The parsed and built messages of the last pairing stay public for inspection;
		/// GetCouplingInitMessage resets all six to null.
		/// </summary>
		public static GMP3CouplingMessage GMP3InitMsg = null;
		public static GMP3CouplingMessage GMP3InitMsgResponse = null;
		public static GMP3CouplingMessage GMP3KeyReqMsg = null;
		public static GMP3CouplingMessage GMP3KeyReqResp = null;
		public static GMP3CouplingMessage GMP3CloseRequest = null;
		public static GMP3CouplingMessage GMP3CloseResponse = null;


		// Coupling variables
		private static String ecrModel = null;
		private static String ecrVendor = null;
		private static String ecrPosIdx = null;
		/// <summary>
		/// Raw peer certificate bytes from the init response; they are parsed again in the key step
		/// to verify the signature on cryptogram A.
		/// </summary>
		private static Byte[] initRespCert = null;
		/// <summary>
		/// DH prime bytes from the init response. The key step reuses them to compute the shared
		/// value PRM.
		/// </summary>
		private static Byte[] initRespPrime = null;
		/// <summary>
		/// Peer's random bytes. The key step adds them to LastRandomBytes to form the seed and XORs
		/// the two to form the IV.
		/// </summary>
		private static Byte[] initRandom16Bresp = null;
		/// <summary>
		/// Private DH value picked in VerifyInitRespAndCreateKeyReq, held until the key step
		/// combines it with cryptogram A.
		/// </summary>
		private static Byte[] bigInt = null;
		/// <summary>
		/// Public value sent to the peer in the key request.
		/// </summary>
		private static Byte[] B = null;
		private static String pcVendor = "ED Vendor";
		private static String pcModel = "ED Model";
		/// <summary>
		/// GetCouplingInitMessage rejects any serial whose length is not exactly 64 characters.
		/// </summary>
		private static String pcSerial = GMP3Helper.GetPcUniqueId();
		/// <summary>
		/// These default paths are relative, so File.Exists and File.ReadAllBytes resolve them
		/// against the current working directory. ResetCouplingVariables replaces them with
		/// absolute paths.
		/// </summary>
		private static String rootPath = "ROOT.crt";
		private static String subrootPath = "SUBROOT.crt";
		/// <summary>
		/// Path of the host process's main module; GetCouplingInitMessage requires the file to
		/// exist.
		/// </summary>
		private static String externalAppExePath = System.Diagnostics.Process.GetCurrentProcess().MainModule.FileName;
		/// <summary>
		/// Sixteen fresh random bytes from each init message. The key step needs them again for the
		/// seed and the IV.
		/// </summary>
		private static Byte[] LastRandomBytes = null;
		/// <summary>
		/// Scratch buffer reused for each log line.
		/// </summary>
		private static Byte[] log_txt = null;

		/// <summary>
		/// Padding is None because AesPad already extends every payload to a multiple of 32 bytes,
		/// which is also a whole number of 16-byte AES blocks.
		/// </summary>
		static GMP3Library()
		{
			try
			{
				Version = GMP3Helper.GetAppVersionString("GMP3Library.dll");
			}
			catch
			{	
			}

			aesAlg.Padding = PaddingMode.None;
			aesAlg.Mode = CipherMode.CBC;
		}

		/// <summary>
		/// Decides from the first one or two bytes whether a command goes through Encrypt. On
		/// Windows CE it always returns false. The array must hold at least one byte. Because
		/// &amp;&amp; binds tighter than ||, the two-byte test means "Z then K" or "3 then T". For
		/// example {'Z','K'} returns true, while {'Z'} alone returns false.
		/// </summary>
		public static Boolean IsCommandForEncryption(Byte[] cmd)
		{
			if (Environment.OSVersion.Platform == PlatformID.WinCE)
				return false;

			if (cmd[0] == 0x30 || cmd[0] == 0x31 || cmd[0] == 0x32 || cmd[0] == 0x34 || cmd[0] == 0x35 || cmd[0] == 0x36 || cmd[0] == 0x38 || cmd[0] == '>')
				return true;
			if (cmd.Length > 1)
			{
                if (cmd[0] == 'Z' && cmd[1] == 'K' || cmd[0] == '3' && cmd[1] == 'T')
					return true;
			}
			return false;
		}

        /// <summary>
        /// The new values are applied only when Password equals the fixed string compared below;
        /// otherwise the call silently changes nothing. NotUsedAnymore is ignored, and
        /// externalAppExePath is never changed here.
        /// </summary>
        public static void SetCouplingVariables(String PcVendor, String PcModel, String PcSerial, String RootPath, String SubrootPath, String NotUsedAnymore, String Password)
		{
			if(Password == "PASSWORD_PLACEHOLDER")
            {
				pcVendor = PcVendor;
				pcModel = PcModel;
				pcSerial = PcSerial;
				rootPath = RootPath;
				subrootPath = SubrootPath;
			}
		}

		/// <summary>
		/// Restores the defaults, but places both certificate paths in the directory holding this
		/// assembly instead of the working directory.
		/// </summary>
		public static void ResetCouplingVariables()
		{
			string startupPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

			pcVendor = "ED Vendor";
			pcModel = "ED Model";
			pcSerial = GMP3Helper.GetPcUniqueId();
			rootPath = Path.Combine(startupPath, "ROOT.crt");
			subrootPath = Path.Combine(startupPath, "SUBROOT.crt");
			externalAppExePath = System.Diagnostics.Process.GetCurrentProcess().MainModule.FileName;
		}

		/// <summary>
		/// Starts a new pairing. It drops all messages and the coupled flag from any earlier
		/// pairing, validates the local settings and files, then builds the init request with a new
		/// 16-byte random value.
		/// </summary>
		public static byte[] GetCouplingInitMessage(String sn)
		{
			GMP3InitMsg = null;
			GMP3InitMsgResponse = null;
			GMP3KeyReqMsg = null;
			GMP3KeyReqResp = null;
			GMP3CloseRequest = null;
			GMP3CloseResponse = null;
			IsGMP3Coupled = false;

			// The checks run in a fixed order, so the first failing one decides which error the
			// caller sees: missing vendor or model, then missing executable, root file, subroot
			// file, then field lengths.
			if (String.IsNullOrEmpty(pcVendor) || String.IsNullOrEmpty(pcModel))
			{
				throw new GMP3Exception(GMP3Error.ED_INFO_WRONG, new Exception("External device information is missing!"));
			}

			if (!System.IO.File.Exists(externalAppExePath))
			{
				throw new GMP3Exception(GMP3Error.MISSING_EXT_APP);
			}

			if (!System.IO.File.Exists(rootPath))
			{
				throw new GMP3Exception(GMP3Error.MISSING_CERTIFICATE);
			}

			if (!System.IO.File.Exists(subrootPath))
			{
				throw new GMP3Exception(GMP3Error.MISSING_CERTIFICATE);
			}

			String libraryInfo = "GMP3Library:" + Version;
			// Vendor and model may be 1 to 64 characters, but the serial must be exactly 64. A
			// 63-character serial passes this check and fails the next one with the "incorrect
			// length" message.
			if (pcSerial.Length > 64 || pcVendor.Length > 64 || pcModel.Length > 64)
				throw new GMP3Exception(GMP3Error.ED_INFO_WRONG, new Exception("External device information is too long!"));

			if (pcSerial.Length != 64)
			{
				throw new GMP3Exception(GMP3Error.ED_INFO_WRONG, new Exception("External device serial number is with incorrect length!"));
			}

			// Stored in a static field because VerifyKeyRespAndCreateCloseMsg derives the seed and
			// the IV from these bytes.
			LastRandomBytes = GMP3Helper.CreateRandomByteArray(16);
			if (gmp3LogEventHandler != null)
			{
				log_txt = GMP3Helper.ConvertToLog("Starting GMP pairing...");
				gmp3LogEventHandler(log_txt, GMP3Library.DefaultCodepage, GMP3Library.GMP3LogEventType.CouplingText);
				log_txt = GMP3Helper.ConvertToLog("Checking external device information...");
				gmp3LogEventHandler(log_txt, GMP3Library.DefaultCodepage, GMP3Library.GMP3LogEventType.CouplingText);
				log_txt = GMP3Helper.ConvertToLog("Generating 16 random bytes...", LastRandomBytes);
				gmp3LogEventHandler(log_txt, GMP3Library.DefaultCodepage, GMP3Library.GMP3LogEventType.CouplingText);
			}
			GMP3InitMsg = GMP3Helper.CreateInitMessage(sn, DateTime.Now, pcSerial, pcVendor, pcModel, libraryInfo, LastRandomBytes);
			Byte[] initMessage = GMP3InitMsg.ToArray();

			if (gmp3LogEventHandler != null)
			{
				log_txt = GMP3Helper.ConvertToLog("Generating Init request message...", initMessage);
				gmp3LogEventHandler(log_txt, GMP3Library.DefaultCodepage, GMP3Library.GMP3LogEventType.CouplingText);
				log_txt = GMP3Helper.ConvertToLog("Sending Init request message to NGCR and waiting for response...");
				gmp3LogEventHandler(log_txt, GMP3Library.DefaultCodepage, GMP3Library.GMP3LogEventType.CouplingText);
			}
			return initMessage;
		}

		/// <summary>
		/// Second round. It checks the init response, validates the peer certificate against the
		/// root and subroot files, picks a private DH value below the received prime, and returns
		/// the key request carrying public value B. It relies on LastRandomBytes and the paths from
		/// the first round.
		/// </summary>
		public static byte[] VerifyInitRespAndCreateKeyReq(String sn, byte[] initBytesReceived)
		{
			if (gmp3LogEventHandler != null)
			{
				log_txt = GMP3Helper.ConvertToLog("Receiving Init response message from NGCR...", initBytesReceived);
				gmp3LogEventHandler(log_txt, GMP3Library.DefaultCodepage, GMP3Library.GMP3LogEventType.CouplingText);
				log_txt = GMP3Helper.ConvertToLog("Parsing Init response message...");
				gmp3LogEventHandler(log_txt, GMP3Library.DefaultCodepage, GMP3Library.GMP3LogEventType.CouplingText);
			}
			GMP3InitMsgResponse = new GMP3CouplingMessage(false, initBytesReceived);
			GMP3CouplingMessageLine line;
			Int16 errorCode;
			String ecrSerialNumber;
			GMP3CouplingMessageLine initRespCertLine;
			GMP3CouplingMessageLine initRespPrimeLine;
			GMP3CouplingMessageLine initRespGLine;
			GMP3CouplingMessageLine initRespRandomLine;
			line = GMP3InitMsgResponse.FindLine(GMP3CouplingField.ErrorCode);
			// The first two bytes of the ErrorCode line give a signed 16-bit code. Any nonzero
			// code aborts with that code's enum name as the inner message.
			errorCode = GMP3Helper.ConvertTwoBytesToShort(line.Data[0], line.Data[1]);
			if (gmp3LogEventHandler != null)
			{
				log_txt = GMP3Helper.ConvertToLog("Checking Init response error code...", new Byte[] { line.Data[0], line.Data[1] });
				gmp3LogEventHandler(log_txt, GMP3Library.DefaultCodepage, GMP3Library.GMP3LogEventType.CouplingText);
			}
			if (errorCode != 0)
				throw new GMP3Exception(GMP3Error.RESPONSE_CODE_ERROR, new Exception(((GMP3NGCRCouplingError)errorCode).ToString()));
			line = GMP3InitMsgResponse.FindLine(GMP3CouplingField.ECRSerialNumber);
			ecrSerialNumber = line.ToString();
			if (gmp3LogEventHandler != null)
			{
				log_txt = GMP3Helper.ConvertToLog("Parsing ECR serial number..", ecrSerialNumber);
				gmp3LogEventHandler(log_txt, GMP3Library.DefaultCodepage, GMP3Library.GMP3LogEventType.CouplingText);
			}
			line = GMP3InitMsgResponse.FindLine(GMP3CouplingField.ECRModel);
			ecrModel = line.ToString();
			if (gmp3LogEventHandler != null)
			{
				log_txt = GMP3Helper.ConvertToLog("Parsing ECR model..", ecrModel);
				gmp3LogEventHandler(log_txt, GMP3Library.DefaultCodepage, GMP3Library.GMP3LogEventType.CouplingText);
			}
			line = GMP3InitMsgResponse.FindLine(GMP3CouplingField.ECRVendorName);
			ecrVendor = line.ToString();
			if (gmp3LogEventHandler != null)
			{
				log_txt = GMP3Helper.ConvertToLog("Parsing ECR vendor..", ecrVendor);
				gmp3LogEventHandler(log_txt, GMP3Library.DefaultCodepage, GMP3Library.GMP3LogEventType.CouplingText);
			}
			line = GMP3InitMsgResponse.FindLine(GMP3CouplingField.ECRPOSNumber);
			ecrPosIdx = line.ToString();
			// Kept as raw bytes so the key step can build the certificate again and read its RSA
			// public key.
			initRespCertLine = GMP3InitMsgResponse.FindLine(GMP3CouplingField.InitRspCert);
			initRespCert = initRespCertLine.Data;
			if (gmp3LogEventHandler != null)
			{
				log_txt = GMP3Helper.ConvertToLog("Parsing received NGCR certificate...", initRespCert);
				gmp3LogEventHandler(log_txt, GMP3Library.DefaultCodepage, GMP3Library.GMP3LogEventType.CouplingText);
				log_txt = GMP3Helper.ConvertToLog("Validating NGCR certificate...");
				gmp3LogEventHandler(log_txt, GMP3Library.DefaultCodepage, GMP3Library.GMP3LogEventType.CouplingText);
			}
			// The peer certificate must allow digital signatures, and its issuer must contain the
			// given name.
			X509Certificate2 cert = new X509Certificate2(initRespCert);
			VerifyCertificate(cert, X509KeyUsageFlags.DigitalSignature, "CN=Odeme Kaydedici Cihaz Elektronik Sertifika Hizmet Saglayicisi-S1, C=TR");
			if (gmp3LogEventHandler != null)
			{
				log_txt = GMP3Helper.ConvertToLog("NGCR certificate validated successfully.");
				gmp3LogEventHandler(log_txt, GMP3Library.DefaultCodepage, GMP3Library.GMP3LogEventType.CouplingText);
				log_txt = GMP3Helper.ConvertToLog("Validating Root certificate...");
				gmp3LogEventHandler(log_txt, GMP3Library.DefaultCodepage, GMP3Library.GMP3LogEventType.CouplingText);
			}
			// The root and subroot files must both allow certificate signing. Both are checked
			// against the same issuer text.
			X509Certificate2 root = new X509Certificate2(File.ReadAllBytes(rootPath));
			VerifyCertificate(root, X509KeyUsageFlags.KeyCertSign, "CN=KamuSM Kurumsal Kök Sertifika Hizmet Sağlayıcısı - Sürüm 1, OU=Kamu Sertifikasyon Merkezi, OU=Ulusal Elektronik ve Kriptoloji Araştırma Enstitüsü - UEKAE, O=Türkiye Bilimsel ve Teknolojik Araştırma Kurumu - TÜBİTAK, L=Gebze - Kocaeli, C=TR");
			if (gmp3LogEventHandler != null)
			{
				log_txt = GMP3Helper.ConvertToLog("Root certificate validated successfully.");
				gmp3LogEventHandler(log_txt, GMP3Library.DefaultCodepage, GMP3Library.GMP3LogEventType.CouplingText);
				log_txt = GMP3Helper.ConvertToLog("Validating Subroot certificate...");
				gmp3LogEventHandler(log_txt, GMP3Library.DefaultCodepage, GMP3Library.GMP3LogEventType.CouplingText);
			}
			X509Certificate2 subroot = new X509Certificate2(File.ReadAllBytes(subrootPath));
			VerifyCertificate(subroot, X509KeyUsageFlags.KeyCertSign, "CN=KamuSM Kurumsal Kök Sertifika Hizmet Sağlayıcısı - Sürüm 1, OU=Kamu Sertifikasyon Merkezi, OU=Ulusal Elektronik ve Kriptoloji Araştırma Enstitüsü - UEKAE, O=Türkiye Bilimsel ve Teknolojik Araştırma Kurumu - TÜBİTAK, L=Gebze - Kocaeli, C=TR");

			if (gmp3LogEventHandler != null)
			{
				log_txt = GMP3Helper.ConvertToLog("Subroot certificate validated successfully.");
				gmp3LogEventHandler(log_txt, GMP3Library.DefaultCodepage, GMP3Library.GMP3LogEventType.CouplingText);
				log_txt = GMP3Helper.ConvertToLog("Validating certificate chain...");
				gmp3LogEventHandler(log_txt, GMP3Library.DefaultCodepage, GMP3Library.GMP3LogEventType.CouplingText);
			}
			// The chain check runs only after all three certificates pass their individual checks.
			ValidateCertChain(root, subroot, cert);

			initRespPrimeLine = GMP3InitMsgResponse.FindLine(GMP3CouplingField.InitRspP);
			initRespPrime = initRespPrimeLine.Data;
			if (gmp3LogEventHandler != null)
			{
				log_txt = GMP3Helper.ConvertToLog("Parsing DH prime...", initRespPrime);
				gmp3LogEventHandler(log_txt, GMP3Library.DefaultCodepage, GMP3Library.GMP3LogEventType.CouplingText);
			}
			initRespGLine = GMP3InitMsgResponse.FindLine(GMP3CouplingField.InitRspG);
			Byte[] initRespGeneratorBytes = initRespGLine.Data;
			if (gmp3LogEventHandler != null)
			{
				log_txt = GMP3Helper.ConvertToLog("Parsing DH Generator...", initRespGeneratorBytes);
				gmp3LogEventHandler(log_txt, GMP3Library.DefaultCodepage, GMP3Library.GMP3LogEventType.CouplingText);
			}
			initRespRandomLine = GMP3InitMsgResponse.FindLine(GMP3CouplingField.Random16bytesResponse);
			initRandom16Bresp = initRespRandomLine.Data;
			if (gmp3LogEventHandler != null)
			{
				log_txt = GMP3Helper.ConvertToLog("Parsing NGCR random number...", initRandom16Bresp);
				gmp3LogEventHandler(log_txt, GMP3Library.DefaultCodepage, GMP3Library.GMP3LogEventType.CouplingText);
			}
			// Rejection sampling draws 256 random bytes until the value lies strictly between 1
			// and the prime. Out-of-range draws are discarded rather than reduced, so the loop can
			// repeat several times when the prime is short.
			BigInteger primeNumber = new BigInteger(initRespPrime, 256);
			try
			{
				var rnd = new RNGCryptoServiceProvider();
				var bytes = new byte[256];
				rnd.GetBytes(bytes);
				BigInteger b = new BigInteger(bytes, 256);
				while (b <= 1 || b >= primeNumber)
				{
					rnd.GetBytes(bytes);
					b = new BigInteger(bytes, 256);
				}
				bigInt = b.GetBytes();
			}
			finally
			{
				// The prime object is disposed even if sampling throws. The prime's bytes stay in
				// initRespPrime for later use.
				if (primeNumber  != null)
					((IDisposable)primeNumber).Dispose();
			}
			if (gmp3LogEventHandler != null)
			{
				log_txt = GMP3Helper.ConvertToLog("Generating external device random number...", bigInt);
				gmp3LogEventHandler(log_txt, GMP3Library.DefaultCodepage, GMP3Library.GMP3LogEventType.CouplingText);
			}
			// B is computed from the prime, the generator and the private value, and it is what
			// the peer receives in the key request.
			B = GMP3Helper.CreateCryptogram(initRespPrime, initRespGeneratorBytes, bigInt);
			if (gmp3LogEventHandler != null)
			{
				log_txt = GMP3Helper.ConvertToLog("Generating Cryptogram B...", B);
				gmp3LogEventHandler(log_txt, GMP3Library.DefaultCodepage, GMP3Library.GMP3LogEventType.CouplingText);
			}
			// sn is passed both as this device's caller-supplied number and in the ECR serial
			// position of the key request.
			GMP3KeyReqMsg = GMP3Helper.CreateKeyReqMessage(sn, DateTime.Now, pcSerial, pcVendor, pcModel, sn, ecrVendor, ecrModel, B, ecrPosIdx);
			Byte[] keyMessage = GMP3KeyReqMsg.ToArray();
			if (gmp3LogEventHandler != null)
			{
				log_txt = GMP3Helper.ConvertToLog("Generating Key request message...", keyMessage);
				gmp3LogEventHandler(log_txt, GMP3Library.DefaultCodepage, GMP3Library.GMP3LogEventType.CouplingText);
				log_txt = GMP3Helper.ConvertToLog("Sending Key request message to NGCR and waiting for response...");
				gmp3LogEventHandler(log_txt, GMP3Library.DefaultCodepage, GMP3Library.GMP3LogEventType.CouplingText);
			}
			return keyMessage;
		}

		/// <summary>
		/// Third round. It checks the key response, verifies the peer's RSA signature over
		/// cryptogram A, derives the session keys, and returns a close request containing two
		/// AES-encrypted blocks. It must follow VerifyInitRespAndCreateKeyReq in the same pairing,
		/// because it reads initRespCert, initRespPrime, bigInt and both random arrays.
		/// </summary>
		public static byte[] VerifyKeyRespAndCreateCloseMsg(String sn, byte[] keyBytesReceived)
		{
			if (gmp3LogEventHandler != null)
			{
				log_txt = GMP3Helper.ConvertToLog("Receiving Key response message...", keyBytesReceived);
				gmp3LogEventHandler(log_txt, GMP3Library.DefaultCodepage, GMP3Library.GMP3LogEventType.CouplingText);
				log_txt = GMP3Helper.ConvertToLog("Parsing Key response message...");
				gmp3LogEventHandler(log_txt, GMP3Library.DefaultCodepage, GMP3Library.GMP3LogEventType.CouplingText);
			}
			GMP3KeyReqResp = new GMP3CouplingMessage(false, keyBytesReceived);
			GMP3CouplingMessageLine line;
			Int16 errorCode;
			GMP3CouplingMessageLine initCryptogramLine;
			Byte[] cryptogramA = null;
			GMP3CouplingMessageLine initRespSigALine;
			Byte[] signature = null;
			X509Certificate2 cert;
			RSACryptoServiceProvider prv;
			Byte[] prm;
			Byte[] seed;
			Byte[] tlsMasterSecret;
			line = GMP3KeyReqResp.FindLine(GMP3CouplingField.ErrorCode);
			errorCode = GMP3Helper.ConvertTwoBytesToShort(line.Data[0], line.Data[1]);
			if (gmp3LogEventHandler != null)
			{
				log_txt = GMP3Helper.ConvertToLog("Checking Key response error code...", new Byte[] { line.Data[0], line.Data[1] });
				gmp3LogEventHandler(log_txt, GMP3Library.DefaultCodepage, GMP3Library.GMP3LogEventType.CouplingText);
			}
			if (errorCode != 0)
				throw new GMP3Exception(GMP3Error.RESPONSE_CODE_ERROR, new Exception(((GMP3NGCRCouplingError)errorCode).ToString()));
			initCryptogramLine = GMP3KeyReqResp.FindLine(GMP3CouplingField.Cryptogram);
			cryptogramA = initCryptogramLine.Data;
			if (gmp3LogEventHandler != null)
			{
				log_txt = GMP3Helper.ConvertToLog("Parsing Cryptogram A...", cryptogramA);
				gmp3LogEventHandler(log_txt, GMP3Library.DefaultCodepage, GMP3Library.GMP3LogEventType.CouplingText);
			}
			initRespSigALine = GMP3KeyReqResp.FindLine(GMP3CouplingField.KeyRespRSASignatureA);
			signature = initRespSigALine.Data;
			if (gmp3LogEventHandler != null)
			{
				log_txt = GMP3Helper.ConvertToLog("Parsing NGCR signature data...", signature);
				gmp3LogEventHandler(log_txt, GMP3Library.DefaultCodepage, GMP3Library.GMP3LogEventType.CouplingText);
				log_txt = GMP3Helper.ConvertToLog("Verifying Cryptogram A signature by NGCR certificate...");
				gmp3LogEventHandler(log_txt, GMP3Library.DefaultCodepage, GMP3Library.GMP3LogEventType.CouplingText);
			}
			cert = new X509Certificate2(initRespCert);
			// A failed verification and any other error while reading the key or verifying both
			// end in the catch block, so callers always receive RSA_SIGNATURE_ERROR with the
			// "signature error" inner message.
			try
			{
				using (prv = (RSACryptoServiceProvider)cert.PublicKey.Key)
				{
					if (!prv.VerifyData(cryptogramA, CryptoConfig.MapNameToOID("SHA256"), signature))
					{
						throw new GMP3Exception(GMP3Error.RSA_SIGNATURE_ERROR, new Exception("Cryptogram A signature not verified!"));
					}
				}
			}
			catch
			{
				throw new GMP3Exception(GMP3Error.RSA_SIGNATURE_ERROR, new Exception("Cryptogram A signature error!"));
			}
			// PRM is the shared value computed from the prime, cryptogram A and the private value
			// picked in the previous round.
			prm = GMP3Helper.CreateCryptogram(initRespPrime, cryptogramA, bigInt);
			if (gmp3LogEventHandler != null)
			{
				log_txt = GMP3Helper.ConvertToLog("Generating PRM...", prm);
				gmp3LogEventHandler(log_txt, GMP3Library.DefaultCodepage, GMP3Library.GMP3LogEventType.CouplingText);
			}

            //calculate seed and everything
            seed = new Byte[0];
            // The seed is the arithmetic sum of the two 16-byte random numbers, not their
            // concatenation. A carry can make it one byte longer than either input.
            using (var num1 = new BigInteger(LastRandomBytes, 16))
            using (var num2 = new BigInteger(initRandom16Bresp, 16))
            using (var num3 = num1 + num2)
                seed = num3.GetBytes();

            if (gmp3LogEventHandler != null)
			{
				log_txt = GMP3Helper.ConvertToLog("Generating SEED...", seed);
				gmp3LogEventHandler(log_txt, GMP3Library.DefaultCodepage, GMP3Library.GMP3LogEventType.CouplingText);
			}
			// Despite its name, this 16-byte buffer receives the IV for the close message, as the
			// log text says.
			tlsMasterSecret = new Byte[16];
			Byte[] MS = new byte[32];
			// The derivation is a chain: MS = PRF(PRM, "GMP3 istek", seed), Khmac = PRF(MS, "GMP3
			// anahtarlar", seed), the close IV = PRF(Khmac, same label, seed), and Kenc =
			// PRF(close IV, same label, seed). Each output feeds the next, so the order cannot
			// change.
			GMP3Helper.TLS12_PRF_SHA256(prm, GMP3Coupling.GMP3Helper.Enc.GetBytes("GMP3 istek"), seed, ref MS);
			if (gmp3LogEventHandler != null)
			{
				log_txt = GMP3Helper.ConvertToLog("Calculating PRF(PRM,'GMP3 istek',SEED) and receiving Master Secret ...", MS);
				gmp3LogEventHandler(log_txt, GMP3Library.DefaultCodepage, GMP3Library.GMP3LogEventType.CouplingText);
			}
			GMP3Helper.TLS12_PRF_SHA256(MS, GMP3Helper.Enc.GetBytes("GMP3 anahtarlar"), seed, ref Khmac);
			if (gmp3LogEventHandler != null)
			{
				log_txt = GMP3Helper.ConvertToLog("Calculating PRF(Master Secret,'GMP3 anahtarlar',SEED) and receiving Khmac...", Khmac);
				gmp3LogEventHandler(log_txt, GMP3Library.DefaultCodepage, GMP3Library.GMP3LogEventType.CouplingText);
			}
			GMP3Helper.TLS12_PRF_SHA256(Khmac, GMP3Helper.Enc.GetBytes("GMP3 anahtarlar"), seed, ref tlsMasterSecret);
			if (gmp3LogEventHandler != null)
			{
				log_txt = GMP3Helper.ConvertToLog("Calculating PRF(Khmac,'GMP3 anahtarlar',SEED) and receiving IV (for close message)...", tlsMasterSecret);
				gmp3LogEventHandler(log_txt, GMP3Library.DefaultCodepage, GMP3Library.GMP3LogEventType.CouplingText);
			}
			GMP3Helper.TLS12_PRF_SHA256(tlsMasterSecret, GMP3Helper.Enc.GetBytes("GMP3 anahtarlar"), seed, ref Kenc);
			if (gmp3LogEventHandler != null)
			{
				log_txt = GMP3Helper.ConvertToLog("Calculating PRF(IV,'GMP3 anahtarlar',SEED) and receiving Kenc...", Kenc);
				gmp3LogEventHandler(log_txt, GMP3Library.DefaultCodepage, GMP3Library.GMP3LogEventType.CouplingText);
			}
			// The session IV is the bytewise XOR of both random arrays, for example 0x0F ^ 0xF0 =
			// 0xFF. Both arrays must hold at least 16 bytes.
			for (int i = 0; i < IV.Length; i++)
			{
				IV[i] = (byte)(LastRandomBytes[i] ^ initRandom16Bresp[i]);
			}
			if (gmp3LogEventHandler != null)
			{
				log_txt = GMP3Helper.ConvertToLog("Calculating IV (for next sessions) from XORed NGCR random bytes and ED random bytes...", IV);
				gmp3LogEventHandler(log_txt, GMP3Library.DefaultCodepage, GMP3Library.GMP3LogEventType.CouplingText);
			}
			// Thirty-two 0xFF bytes, encrypted under Kenc, give the peer a known block for
			// checking the derived keys.
			Byte[] array1C = GMP3Helper.CreateFFbyteArray(32);
			if (gmp3LogEventHandler != null)
			{
				log_txt = GMP3Helper.ConvertToLog("Creating " + array1C.Length.ToString() + " bytes 0xFF array...", array1C);
				gmp3LogEventHandler(log_txt, GMP3Library.DefaultCodepage, GMP3Library.GMP3LogEventType.CouplingText);
			}
			// tlsMasterSecret is both the IV argument and a ref output here. The encryption of
			// data2 below uses whatever value it holds after this call.
			Byte[] data1 = GMP3Helper.AesEncrypt(Kenc, tlsMasterSecret, array1C, ref tlsMasterSecret);
			if (gmp3LogEventHandler != null)
			{
				log_txt = GMP3Helper.ConvertToLog("Creating AES encryption on " + array1C.Length.ToString() + " bytes 0xFF array...", data1);
				gmp3LogEventHandler(log_txt, GMP3Library.DefaultCodepage, GMP3Library.GMP3LogEventType.CouplingText);
			}
			// First a fixed-key HMAC of this assembly's file and of pcSerial: two 32-byte SHA-256
			// results, 64 bytes in total. Those 64 bytes are then MACed with Khmac and the tag
			// appended, giving 96 bytes to encrypt.
			hmac.Key = Encoding.ASCII.GetBytes("HMAC_KEY_PLACEHOLDER");
			Byte[] appHash = hmac.ComputeHash(File.ReadAllBytes(Assembly.GetExecutingAssembly().Location));
			Byte[] serialNoHash = hmac.ComputeHash(Encoding.ASCII.GetBytes(pcSerial));
			Byte[] array1A = new Byte[appHash.Length + serialNoHash.Length];
			appHash.CopyTo(array1A, 0);
			serialNoHash.CopyTo(array1A, appHash.Length);
			hmac.Key = Khmac;
			Byte[] hmacRes = hmac.ComputeHash(array1A, 0, array1A.Length);
			Byte[] array1D = new Byte[array1A.Length + hmacRes.Length];
			array1A.CopyTo(array1D, 0);
			hmacRes.CopyTo(array1D, array1A.Length);
			if (gmp3LogEventHandler != null)
			{
				log_txt = GMP3Helper.ConvertToLog("Getting unique value...", array1D);
				gmp3LogEventHandler(log_txt, GMP3Library.DefaultCodepage, GMP3Library.GMP3LogEventType.CouplingText);
			}
			Byte[] data2 = GMP3Helper.AesEncrypt(Kenc, tlsMasterSecret, array1D, ref tlsMasterSecret);
			if (gmp3LogEventHandler != null)
			{
				log_txt = GMP3Helper.ConvertToLog("Getting encrypted unique value...", data2);
				gmp3LogEventHandler(log_txt, GMP3Library.DefaultCodepage, GMP3Library.GMP3LogEventType.CouplingText);
			}
			// The close request carries the encrypted 0xFF block and the encrypted 96-byte value
			// next to the identity fields.
			GMP3CloseRequest = GMP3Helper.CreateCloseMessage(sn, DateTime.Now, pcSerial, pcVendor, pcModel, sn, ecrVendor, ecrModel, data1, ecrPosIdx, data2);
			Byte[] closeMessage = GMP3CloseRequest.ToArray();
			if (gmp3LogEventHandler != null)
			{
				log_txt = GMP3Helper.ConvertToLog("Creating Close request message...", closeMessage);
				gmp3LogEventHandler(log_txt, GMP3Library.DefaultCodepage, GMP3Library.GMP3LogEventType.CouplingText);
				log_txt = GMP3Helper.ConvertToLog("Sending Close request message to NGCR and waiting for response...");
				gmp3LogEventHandler(log_txt, GMP3Library.DefaultCodepage, GMP3Library.GMP3LogEventType.CouplingText);
			}
			return closeMessage;
		}

		/// <summary>
		/// Final round. Only a zero error code activates the session: Kenc and Khmac are loaded
		/// into the shared cipher and HMAC, the current IV is copied to IVinitial, and the coupled
		/// flag is set. A nonzero code throws before any of this, so the flag stays false.
		/// </summary>
		public static void VerifyCloseResp(byte[] closeReceivedBytes)
		{
			if (gmp3LogEventHandler != null)
			{
				log_txt = GMP3Helper.ConvertToLog("Receiving Close response message...", closeReceivedBytes);
				gmp3LogEventHandler(log_txt, GMP3Library.DefaultCodepage, GMP3Library.GMP3LogEventType.CouplingText);
				log_txt = GMP3Helper.ConvertToLog("Parsing Close response message...");
				gmp3LogEventHandler(log_txt, GMP3Library.DefaultCodepage, GMP3Library.GMP3LogEventType.CouplingText);
			}
			GMP3CloseResponse = new GMP3CouplingMessage(true, closeReceivedBytes);
			GMP3CouplingMessageLine line;
			Int16 errorCode;
			line = GMP3CloseResponse.FindLine(GMP3CouplingField.ErrorCode);
			errorCode = GMP3Helper.ConvertTwoBytesToShort(line.Data[0], line.Data[1]);
			if (gmp3LogEventHandler != null)
			{
				log_txt = GMP3Helper.ConvertToLog("Checking Close response error code...", new Byte[] { line.Data[0], line.Data[1] });
				gmp3LogEventHandler(log_txt, GMP3Library.DefaultCodepage, GMP3Library.GMP3LogEventType.CouplingText);
			}
			if (errorCode != 0)
				throw new GMP3Exception(GMP3Error.RESPONSE_CODE_ERROR, new Exception(((GMP3NGCRCouplingError)errorCode).ToString()));
			if (gmp3LogEventHandler != null)
			{
				log_txt = GMP3Helper.ConvertToLog("GMP3 pairing ended successful.");
				gmp3LogEventHandler(log_txt, GMP3Library.DefaultCodepage, GMP3Library.GMP3LogEventType.CouplingText);
				log_txt = GMP3Helper.ConvertToLog("");
				gmp3LogEventHandler(log_txt, GMP3Library.DefaultCodepage, GMP3Library.GMP3LogEventType.CouplingText);
			}
			aesAlg.Key = Kenc;
			hmac.Key = Khmac;
			IV.CopyTo(IVinitial, 0);
			IsGMP3Coupled = true;
		}

		/// <summary>
		/// Throws on the first failing check, in this order: the issuer text, the key usage, then
		/// expiry measured against the local clock. It is public, so callers can use it on other
		/// certificates too.
		/// </summary>
		public static void VerifyCertificate(X509Certificate2 cert, X509KeyUsageFlags expectedFlag, string expectedIssuerContains)
		{
			if (gmp3LogEventHandler != null)
			{
				log_txt = GMP3Helper.ConvertToLog("Validating certificate type...", cert.GetFormat());
				gmp3LogEventHandler(log_txt, GMP3Library.DefaultCodepage, GMP3Library.GMP3LogEventType.CouplingText);
			}

			string issuerName = cert.IssuerName.Name;
			if (gmp3LogEventHandler != null)
			{
				log_txt = GMP3Helper.ConvertToLog("Validating certificate issuer...", issuerName);
				gmp3LogEventHandler(log_txt, GMP3Library.DefaultCodepage, GMP3Library.GMP3LogEventType.CouplingText);
			}

			// This is a substring test on the issuer's distinguished name, so an issuer with extra
			// RDNs around the expected text still passes.
			if (!issuerName.Contains(expectedIssuerContains))
			{
				throw new GMP3Exception(GMP3Error.CERTIFICATE_INVALID_ISSUER);
			}

			X509KeyUsageFlags usages = X509KeyUsageFlags.None;
			// If several KeyUsage extensions exist, the last one wins. If none exists, usages
			// stays None and every nonzero expected flag fails.
			for (int i = 0; i < cert.Extensions.Count; i++)
			{
				var extension = cert.Extensions[i] as X509KeyUsageExtension;
				if (extension != null)
				{
					usages = ((X509KeyUsageExtension)extension).KeyUsages;
				}
			}
			if (gmp3LogEventHandler != null)
			{
				log_txt = GMP3Helper.ConvertToLog("Validating certificate key usage...", usages.ToString());
				gmp3LogEventHandler(log_txt, GMP3Library.DefaultCodepage, GMP3Library.GMP3LogEventType.CouplingText);
			}

			// Every expected bit must be present. For example, DigitalSignature|KeyEncipherment
			// masked with DigitalSignature equals DigitalSignature and passes.
			if ((usages & expectedFlag) != expectedFlag)
			{
				throw new GMP3Exception(GMP3Error.CERTIFICATE_WRONG_KEY_USAGE);
			}

			DateTime notAfter = cert.NotAfter;
			if (gmp3LogEventHandler != null)
			{
				log_txt = GMP3Helper.ConvertToLog("Validating certificate expiration date...", notAfter.ToString());
				gmp3LogEventHandler(log_txt, GMP3Library.DefaultCodepage, GMP3Library.GMP3LogEventType.CouplingText);
			}

			if (notAfter < DateTime.Now)
			{
				throw new GMP3Exception(GMP3Error.CERTIFICATE_EXPIRED);
			}
		}

		/// <summary>
		/// Builds a chain from the peer certificate using the two supplied files as extra
		/// candidates, without revocation checks or network fetches. It then requires the chain's
		/// top element to be the root file, matched by thumbprint.
		/// </summary>
		private static void ValidateCertChain(X509Certificate2 root, X509Certificate2 subroot, X509Certificate2 cert)
		{
			
			var chain = new X509Chain();
			chain.ChainPolicy.RevocationMode = X509RevocationMode.NoCheck;
			chain.ChainPolicy.RevocationFlag = X509RevocationFlag.ExcludeRoot;
			// Allowing an unknown authority lets Build succeed when the root file is not in the
			// machine's trust store. The thumbprint comparison below then pins the anchor to that
			// file instead.
			chain.ChainPolicy.VerificationFlags = X509VerificationFlags.AllowUnknownCertificateAuthority;
            chain.ChainPolicy.VerificationTime = DateTime.Now;
			// A zero timeout prevents downloading missing issuers, so only the supplied
			// certificates can complete the chain.
			chain.ChainPolicy.UrlRetrievalTimeout = new TimeSpan(0, 0, 0);
			chain.ChainPolicy.ExtraStore.Add(root);
			chain.ChainPolicy.ExtraStore.Add(subroot);
			var authorityCheck = chain.Build(cert);

			if (!authorityCheck)
			{
				var chainErrors = new String[chain.ChainStatus.Length];
				for (int i = 0; i < chainErrors.Length; i++)
				{
					var status = chain.ChainStatus[i];
					chainErrors[i] = String.Format("{0} ({1})", status.StatusInformation.Trim(), status.Status);
				}
				var chainErrorMessage = "Unknown errors.";
				if (chainErrors != null && chainErrors.Length > 0)
				{
					chainErrorMessage = String.Join(", ", chainErrors);
				}
				throw new GMP3Exception(GMP3Error.CERTIFICATE_INVALID_CHAIN, new Exception("Trust chain did not complete to the known authority anchor. Errors: " + chainErrorMessage));
			}

			if (gmp3LogEventHandler != null)
			{
				log_txt = GMP3Helper.ConvertToLog("Certificate chain validated successful.");
				gmp3LogEventHandler(log_txt, GMP3Library.DefaultCodepage, GMP3Library.GMP3LogEventType.CouplingText);
				log_txt = GMP3Helper.ConvertToLog("Checking certificate thumbprints...");
				gmp3LogEventHandler(log_txt, GMP3Library.DefaultCodepage, GMP3Library.GMP3LogEventType.CouplingText);
			}
			bool rootInChain = false;
			int chainLength = chain.ChainElements.Count;
			// A chain of a single element means the peer certificate did not link to anything, so
			// rootInChain stays false. For cert, subroot and root the count is 3, and element 2
			// must match the root thumbprint.
			if (chainLength > 1)
			{
				X509Certificate2 anchor = chain.ChainElements[chainLength - 1].Certificate;
				rootInChain = String.Equals(anchor.Thumbprint, root.Thumbprint, StringComparison.OrdinalIgnoreCase);
			}
			foreach (X509ChainElement element in chain.ChainElements)
			{
				foreach (X509ChainStatus elementStatus in element.ChainElementStatus)
				{
					// UntrustedRoot is tolerated because an unknown authority is allowed above.
					// Any other status on any element rejects the chain, even if the thumbprint
					// matched.
					if (elementStatus.Status != X509ChainStatusFlags.NoError && elementStatus.Status != X509ChainStatusFlags.UntrustedRoot)
						rootInChain = false;
				}
			}

			if (!rootInChain)
			{
				throw new GMP3Exception(GMP3Error.CERTIFICATE_INVALID_CHAIN, new Exception("Trust chain did not complete to the known authority anchor. Thumbprints did not match."));
			}
			if (gmp3LogEventHandler != null)
			{
				log_txt = GMP3Helper.ConvertToLog("Thumbprints OK.");
				gmp3LogEventHandler(log_txt, GMP3Library.DefaultCodepage, GMP3Library.GMP3LogEventType.CouplingText);
			}
		}

		/// <summary>
		/// Returns the CBC chain to the IV in place when pairing completed.
		/// </summary>
		public static void Reset()
		{
			IVinitial.CopyTo(IV, 0);
		}

		/// <summary>
		/// Pairing must have completed, because the key comes from VerifyCloseResp. data needs at
		/// least four bytes, and a value of 0x30 at index 3 restarts the IV chain first. For a
		/// 10-byte request: with the 32-byte HMAC it is 42 bytes, padded to 64, encrypted to 64,
		/// and framed to 70.
		/// </summary>
		public static byte[] Encrypt(byte[] data)
		{
			if (data[3] == 0x30)
			{
				Reset();
			}
			if (gmp3LogEventHandler != null) gmp3LogEventHandler(data, GMP3Library.DefaultCodepage, GMP3Library.GMP3LogEventType.Request);
			Byte[] hmacRes = hmac.ComputeHash(data, 0, data.Length);
			Byte[] dataWithHmac = new Byte[data.Length + 32];
			data.CopyTo(dataWithHmac, 0);
			hmacRes.CopyTo(dataWithHmac, data.Length);
			dataWithHmac = AesPad(dataWithHmac);
			if (gmp3LogEventHandler != null) gmp3LogEventHandler(dataWithHmac, GMP3Library.DefaultCodepage, GMP3Library.GMP3LogEventType.RequestWithHashAndPadding);
			data = AesEncrypt(dataWithHmac);
			if (gmp3LogEventHandler != null) gmp3LogEventHandler(data, GMP3Library.DefaultCodepage, GMP3Library.GMP3LogEventType.RequestEncrypted);
			byte[] gmp3data = PackGMP3(data);
			if (gmp3LogEventHandler != null) gmp3LogEventHandler(gmp3data, GMP3Library.DefaultCodepage, GMP3Library.GMP3LogEventType.RequestGMP3packet);
			return gmp3data;
		}

		/// <summary>
		/// Reverses Encrypt. It uses the IV saved by the last Encrypt, then moves the chain on to
		/// this reply's last block. For a 64-byte decrypted body whose first byte is 22, 42 bytes
		/// remain; the last 32 are the tag and the first 10 are returned.
		/// </summary>
		public static byte[] Decrypt(byte[] data)
		{
			if (gmp3LogEventHandler != null) gmp3LogEventHandler(data, GMP3Library.DefaultCodepage, GMP3Library.GMP3LogEventType.ResponseGMP3packet);
			byte[] unpackedData = UnpackGMP3(data);
			if (gmp3LogEventHandler != null) gmp3LogEventHandler(unpackedData, GMP3Library.DefaultCodepage, GMP3Library.GMP3LogEventType.ResponseEncrypted);
			byte[] decrypted = AesDecrypt(unpackedData);
			if (gmp3LogEventHandler != null) gmp3LogEventHandler(decrypted, GMP3Library.DefaultCodepage, GMP3Library.GMP3LogEventType.ResponseWithHashAndPadding);
			decrypted = AesRemovePad(decrypted);
			Byte[] hmacData = new Byte[32];
			Byte[] responseArray = new Byte[decrypted.Length - 32];
			Array.Copy(decrypted, responseArray, responseArray.Length);
			Array.Copy(decrypted, responseArray.Length, hmacData, 0, hmacData.Length);
			Byte[] hmacRes = hmac.ComputeHash(responseArray, 0, responseArray.Length);
			// The first differing tag byte throws WRONG_HASH, and the response is not returned.
			for (int i = 0; i < hmacRes.Length; i++)
			{
				//hmac needs to be compared
				if (hmacRes[i] != hmacData[i])
				{
					throw new GMP3Exception(GMP3Error.WRONG_HASH);
				}
			}
			if (gmp3LogEventHandler != null) gmp3LogEventHandler(responseArray, GMP3Library.DefaultCodepage, GMP3Library.GMP3LogEventType.Response);
			return responseArray;
		}

		/// <summary>
		/// Frame layout: 0x02, a two-byte big-endian content length, the content, a big-endian
		/// CRC16 of the content, then 0x03, so six bytes are added. Only the low 16 bits of the
		/// length fit, so a 70000-byte content would show 4464 in the header.
		/// </summary>
		static private byte[] PackGMP3(byte[] content)
		{
			Byte[] result = new Byte[content.Length + 6];
			result[0] = 0x02;
			result[1] = (Byte)(content.Length >> 8);
			result[2] = (Byte)(content.Length & 0x00FF);
			content.CopyTo(result, 3);
			UInt16 crc = GMP3Helper.CRC16(content);
			result[3 + content.Length] = (Byte)(crc >> 8);
			result[4 + content.Length] = (Byte)(crc & 0x00FF);
			result[5 + content.Length] = 0x03;
			return result;
		}

		/// <summary>
		/// The packet must be at least six bytes, because the content buffer is sized before any
		/// check. The checks then run in order: start byte, end byte, length, CRC. A 70-byte packet
		/// yields 64 content bytes and needs header bytes 0x00 0x40.
		/// </summary>
		static private byte[] UnpackGMP3(byte[] data)
		{
			Byte[] content = new Byte[data.Length - 6];
			Array.Copy(data, 3, content, 0, content.Length);
			if (data[0] != 0x02)
			{
				throw new GMP3Exception(GMP3Error.WRONG_START_BYTE);
			}
			if (data[data.Length - 1] != 0x03)
			{
				throw new GMP3Exception(GMP3Error.WRONG_END_BYTE);
			}
			ushort length = (ushort)(data[2] + (data[1] << 8));
			if (length != content.Length)
			{
				throw new GMP3Exception(GMP3Error.WRONG_LENGHT);
			}
			ushort crc = (ushort)(data[data.Length - 2] + (data[data.Length - 3] << 8));
			if (crc != GMP3Helper.CRC16(content))
			{
				throw new GMP3Exception(GMP3Error.WRONG_CRC);
			}
			return content;
		}

		/// <summary>
		/// With padding disabled, the input must be a whole number of 16-byte blocks. AesPad
		/// guarantees this. The final ciphertext block is saved in IVnew so the reply to this
		/// request decrypts with it.
		/// </summary>
		static private byte[] AesEncrypt(byte[] data)
		{
			byte[] encrypted = new byte[0];
			try
			{
				aesAlg.IV = IV;
				using (ICryptoTransform encryptor = aesAlg.CreateEncryptor(aesAlg.Key, aesAlg.IV))
				using (MemoryStream msEncrypt = new MemoryStream())
				{
					using (CryptoStream csEncrypt = new CryptoStream(msEncrypt, encryptor, CryptoStreamMode.Write))
					{
						csEncrypt.Write(data, 0, data.Length);
						csEncrypt.FlushFinalBlock();
						encrypted = msEncrypt.ToArray();
						Array.Copy(encrypted, encrypted.Length - 16, IVnew, 0, 16);
					}
				}
			}
			catch (Exception ex)
			{
				throw new GMP3Exception(GMP3Error.ENCRYPT_FAIL, ex);
			}
			return encrypted;
		}

		/// <summary>
		/// The IV is taken from IVnew, which the last AesEncrypt left behind. Only after a
		/// successful decryption is the received last block copied into IV. A failure leaves IV as
		/// it was and throws DECRYPT_FAIL.
		/// </summary>
		static private byte[] AesDecrypt(byte[] data)
		{
			byte[] encrypted = new byte[0];
			aesAlg.IV = IVnew;
			try
			{
				using (ICryptoTransform decryptor = aesAlg.CreateDecryptor(aesAlg.Key, aesAlg.IV))
				using (MemoryStream msEncrypt = new MemoryStream())
				{
					using (CryptoStream csEncrypt = new CryptoStream(msEncrypt, decryptor, CryptoStreamMode.Write))
					{
						csEncrypt.Write(data, 0, data.Length);
						csEncrypt.FlushFinalBlock();
						encrypted = msEncrypt.ToArray();
					}
				}
				Array.Copy(data, data.Length - 16, IV, 0, 16);
			}
			catch (Exception ex)
			{
				throw new GMP3Exception(GMP3Error.DECRYPT_FAIL, ex);
			}
			return encrypted;
		}

		/// <summary>
		/// The pad goes in front, not at the end. It holds padCount bytes, each equal to padCount,
		/// where padCount runs from 1 to 32. For 42 bytes, 42 % 32 = 10, so 22 bytes of value 22
		/// come first, giving 64. An input that is already a multiple of 32 gets a full 32-byte
		/// pad.
		/// </summary>
		static private byte[] AesPad(byte[] data)
		{
			int padCount = 32 - (data.Length % 32);
			byte[] dataPad = new byte[data.Length + padCount];
			for (int i = 0; i < padCount; i++)
			{
				dataPad[i] = (byte)padCount;
			}
			data.CopyTo(dataPad, padCount);
			return dataPad;
		}

		/// <summary>
		/// Reads the pad count from the first byte and drops that many leading bytes, matching
		/// AesPad's front padding.
		/// </summary>
		static private byte[] AesRemovePad(byte[] data)
		{
			int padCount = data[0];
			byte[] dataNoPad = new byte[data.Length - padCount];
			Array.Copy(data, padCount, dataNoPad, 0, dataNoPad.Length);
			return dataNoPad;
		}

		/// <summary>
		/// Turns each pair of hex digits into one byte, so "0A1F" becomes {0x0A, 0x1F}. An
		/// odd-length string throws when it reaches the last single character.
		/// </summary>
		static private byte[] StringToByteArray(String hex)
		{
			int hexLen = hex.Length;
			byte[] ret = new byte[hexLen / 2];
			for (int i = 0; i < hexLen; i += 2)
				ret[i / 2] = Convert.ToByte(hex.Substring(i, 2), 16);
			return ret;
		}
	}
}
