// Stand-in for the DiffieHellman library's BigInteger that GMP3Library uses: an unsigned big-endian number, kept in System.Numerics.BigInteger.
using System;
using System.Linq;

namespace DiffieHellman
{
	public class BigInteger : IDisposable
	{
		private System.Numerics.BigInteger value;

		private BigInteger(System.Numerics.BigInteger value) { this.value = value; }

		// The first length bytes of data, most significant first.
		public BigInteger(byte[] data, int length)
		{
			value = new System.Numerics.BigInteger(data.Take(length).Reverse().Concat(new byte[] { 0 }).ToArray());
		}

		// The shortest big-endian bytes of the number.
		public byte[] GetBytes()
		{
			byte[] bytes = value.ToByteArray().Reverse().SkipWhile(b => b == 0).ToArray();
			return bytes.Length == 0 ? new byte[1] : bytes;
		}

		public static implicit operator BigInteger(int value) { return new BigInteger(value); }
		public static BigInteger operator +(BigInteger a, BigInteger b) { return new BigInteger(a.value + b.value); }
		public static bool operator <=(BigInteger a, BigInteger b) { return a.value <= b.value; }
		public static bool operator >=(BigInteger a, BigInteger b) { return a.value >= b.value; }

		public void Dispose() { }
	}
}
