// Stand-in for the GMP3Coupling library's coupling messages. A message is a type byte ('I'nit, 'K'ey, 'C'lose) followed by lines,
// each a field byte, a two-byte (big-endian) length and the data.
using System;
using System.Collections.Generic;
using System.IO;

namespace GMP3Coupling
{
	public enum GMP3CouplingField : byte
	{
		ErrorCode = 1, Receiver, DateTime, EDSerialNumber, EDVendorName, EDModel, EDLibraryInfo, Random16bytesRequest,
		ECRSerialNumber, ECRModel, ECRVendorName, ECRPOSNumber, InitRspCert, InitRspP, InitRspG, Random16bytesResponse,
		Cryptogram, KeyRespRSASignatureA, CloseData1, CloseData2
	}

	public class GMP3CouplingMessageLine
	{
		public GMP3CouplingField Field;
		public Byte[] Data;

		public GMP3CouplingMessageLine(GMP3CouplingField field, Byte[] data)
		{
			Field = field;
			Data = data;
		}

		public override string ToString()
		{
			return GMP3Helper.Enc.GetString(Data);
		}
	}

	public class GMP3CouplingMessage
	{
		public const Byte Init = (Byte)'I', Key = (Byte)'K', Close = (Byte)'C';

		public Byte Type;
		public List<GMP3CouplingMessageLine> Lines = new List<GMP3CouplingMessageLine>();

		public GMP3CouplingMessage(Byte type)
		{
			Type = type;
		}

		// Parses a received message: close tells whether it must be the Close message of the coupling, or its Init or Key message.
		public GMP3CouplingMessage(bool close, Byte[] data)
		{
			if (data == null || data.Length == 0 || (data[0] == Close) != close || data[0] != Init && data[0] != Key && data[0] != Close)
				throw new GMP3Exception(GMP3Error.WRONG_MESSAGE);
			Type = data[0];
			for (int i = 1; i < data.Length; )
			{
				if (i + 3 > data.Length)
					throw new GMP3Exception(GMP3Error.WRONG_LENGHT);
				int length = GMP3Helper.ConvertTwoBytesToShort(data[i + 1], data[i + 2]) & 0xFFFF;
				if (i + 3 + length > data.Length)
					throw new GMP3Exception(GMP3Error.WRONG_LENGHT);
				Byte[] lineData = new Byte[length];
				Array.Copy(data, i + 3, lineData, 0, length);
				Lines.Add(new GMP3CouplingMessageLine((GMP3CouplingField)data[i], lineData));
				i += 3 + length;
			}
		}

		public GMP3CouplingMessage Add(GMP3CouplingField field, Byte[] data)
		{
			Lines.Add(new GMP3CouplingMessageLine(field, data));
			return this;
		}

		public GMP3CouplingMessage Add(GMP3CouplingField field, String text)
		{
			return Add(field, GMP3Helper.Enc.GetBytes(text ?? ""));
		}

		// The first line of the field; a message without it is wrong.
		public GMP3CouplingMessageLine FindLine(GMP3CouplingField field)
		{
			GMP3CouplingMessageLine line = Lines.Find(l => l.Field == field);
			if (line == null)
				throw new GMP3Exception(GMP3Error.WRONG_MESSAGE, new Exception(field + " is missing"));
			return line;
		}

		public Byte[] ToArray()
		{
			MemoryStream ms = new MemoryStream();
			ms.WriteByte(Type);
			foreach (GMP3CouplingMessageLine line in Lines)
			{
				ms.WriteByte((Byte)line.Field);
				ms.WriteByte((Byte)(line.Data.Length >> 8));
				ms.WriteByte((Byte)line.Data.Length);
				ms.Write(line.Data, 0, line.Data.Length);
			}
			return ms.ToArray();
		}
	}
}
