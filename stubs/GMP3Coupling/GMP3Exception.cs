// Stand-in for the GMP3Coupling library's errors: what GMP3Library throws, and the error codes an NGCR (fiscal device) answers with.
using System;

namespace GMP3Coupling
{
	public enum GMP3Error
	{
		ED_INFO_WRONG, MISSING_EXT_APP, MISSING_CERTIFICATE, RESPONSE_CODE_ERROR, CERTIFICATE_INVALID_ISSUER, CERTIFICATE_WRONG_KEY_USAGE,
		CERTIFICATE_EXPIRED, CERTIFICATE_INVALID_CHAIN, RSA_SIGNATURE_ERROR, WRONG_HASH, WRONG_START_BYTE, WRONG_END_BYTE, WRONG_LENGHT, WRONG_CRC,
		ENCRYPT_FAIL, DECRYPT_FAIL, WRONG_MESSAGE
	}

	// Error codes of the NGCR's coupling responses (0 = none).
	public enum GMP3NGCRCouplingError : short
	{
		NO_ERROR = 0, WRONG_MESSAGE = 1, WRONG_SEQUENCE = 2, WRONG_CLOSE_DATA = 3
	}

	public class GMP3Exception : Exception
	{
		public GMP3Error Error { get; private set; }

		public GMP3Exception(GMP3Error error) : this(error, null) { }

		public GMP3Exception(GMP3Error error, Exception inner) : base(inner == null ? error.ToString() : error + ": " + inner.Message, inner)
		{
			Error = error;
		}
	}
}
