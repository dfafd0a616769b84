// Stand-in for the networking library (Nettention.Proud): Message, the byte buffer an RMI call is written to and
// read from. Values are stored little-endian; a Read past the end returns false and leaves the read offset where it was.
using System;
using System.Buffers.Binary;
using System.Text;

namespace Nettention.Proud
{
	public class Message
	{
		byte[] m_data;
		int m_length;

		public Message()
		{
			m_data = new byte[64];
		}

		public Message(byte[] data)
		{
			m_data = (byte[])data.Clone();
			m_length = data.Length;
		}

		public int ReadOffset { get; set; }

		public int Length { get { return m_length; } }

		public byte[] ToArray()
		{
			byte[] data = new byte[m_length];
			Array.Copy(m_data, data, m_length);
			return data;
		}

		Span<byte> Grow(int count)
		{
			if (m_length + count > m_data.Length)
			{
				Array.Resize(ref m_data, Math.Max(m_data.Length * 2, m_length + count));
			}
			m_length += count;
			return new Span<byte>(m_data, m_length - count, count);
		}

		bool Take(int count, out ReadOnlySpan<byte> span)
		{
			if (count < 0 || ReadOffset < 0 || ReadOffset + count > m_length)
			{
				span = default;
				return false;
			}
			span = new ReadOnlySpan<byte>(m_data, ReadOffset, count);
			ReadOffset += count;
			return true;
		}

		public void Write(bool value) { Grow(1)[0] = (byte)(value ? 1 : 0); }
		public void Write(byte value) { Grow(1)[0] = value; }
		public void Write(short value) { BinaryPrimitives.WriteInt16LittleEndian(Grow(2), value); }
		public void Write(int value) { BinaryPrimitives.WriteInt32LittleEndian(Grow(4), value); }
		public void Write(long value) { BinaryPrimitives.WriteInt64LittleEndian(Grow(8), value); }
		public void Write(ulong value) { BinaryPrimitives.WriteUInt64LittleEndian(Grow(8), value); }
		public void Write(float value) { BinaryPrimitives.WriteSingleLittleEndian(Grow(4), value); }
		public void Write(RmiID value) { Write((int)value); }

		// A string is its UTF-8 byte count (-1 for null) and the bytes.
		public void Write(string value)
		{
			if (value == null)
			{
				Write(-1);
				return;
			}
			byte[] bytes = Encoding.UTF8.GetBytes(value);
			Write(bytes.Length);
			bytes.CopyTo(Grow(bytes.Length));
		}

		// A scalar (a count) takes 7 bits a byte, the high bit marking that more follow.
		public void WriteScalar(int value)
		{
			uint v = (uint)value;
			while (v >= 0x80)
			{
				Write((byte)(v | 0x80));
				v >>= 7;
			}
			Write((byte)v);
		}

		public bool Read(out bool value)
		{
			ReadOnlySpan<byte> s;
			bool ok = Take(1, out s);
			value = ok && s[0] != 0;
			return ok;
		}

		public bool Read(out byte value)
		{
			ReadOnlySpan<byte> s;
			bool ok = Take(1, out s);
			value = ok ? s[0] : (byte)0;
			return ok;
		}

		public bool Read(out short value)
		{
			ReadOnlySpan<byte> s;
			bool ok = Take(2, out s);
			value = ok ? BinaryPrimitives.ReadInt16LittleEndian(s) : (short)0;
			return ok;
		}

		public bool Read(out int value)
		{
			ReadOnlySpan<byte> s;
			bool ok = Take(4, out s);
			value = ok ? BinaryPrimitives.ReadInt32LittleEndian(s) : 0;
			return ok;
		}

		public bool Read(out long value)
		{
			ReadOnlySpan<byte> s;
			bool ok = Take(8, out s);
			value = ok ? BinaryPrimitives.ReadInt64LittleEndian(s) : 0L;
			return ok;
		}

		public bool Read(out ulong value)
		{
			ReadOnlySpan<byte> s;
			bool ok = Take(8, out s);
			value = ok ? BinaryPrimitives.ReadUInt64LittleEndian(s) : 0UL;
			return ok;
		}

		public bool Read(out float value)
		{
			ReadOnlySpan<byte> s;
			bool ok = Take(4, out s);
			value = ok ? BinaryPrimitives.ReadSingleLittleEndian(s) : 0f;
			return ok;
		}

		public bool Read(out RmiID value)
		{
			int id;
			bool ok = Read(out id);
			value = (RmiID)id;
			return ok;
		}

		public bool Read(out string value)
		{
			value = null;
			int start = ReadOffset;
			int count;
			if (!Read(out count))
			{
				return false;
			}
			if (count == -1)
			{
				return true;
			}
			ReadOnlySpan<byte> s;
			if (!Take(count, out s))
			{
				ReadOffset = start;
				return false;
			}
			value = Encoding.UTF8.GetString(s);
			return true;
		}

		public bool ReadScalar(ref int value)
		{
			int start = ReadOffset;
			uint v = 0;
			for (int shift = 0; shift < 35; shift += 7)
			{
				byte b;
				if (!Read(out b))
				{
					ReadOffset = start;
					return false;
				}
				v |= (uint)(b & 0x7f) << shift;
				if ((b & 0x80) == 0)
				{
					value = (int)v;
					return true;
				}
			}
			ReadOffset = start;
			return false;
		}
	}
}
