// Stand-in for the UnitySerializer library: only the members RecordObject uses, as a small binary
// round trip (ints and floats in order, little-endian); Deserialize* read back what Serialize wrote.
using System.IO;
using UnityEngine;

public class UnitySerializer
{
	readonly MemoryStream m_stream;
	readonly BinaryWriter m_writer;
	readonly BinaryReader m_reader;

	public UnitySerializer()
	{
		m_stream = new MemoryStream();
		m_writer = new BinaryWriter(m_stream);
	}

	public UnitySerializer(byte[] data)
	{
		m_reader = new BinaryReader(new MemoryStream(data));
	}

	public byte[] ByteArray
	{
		get
		{
			m_writer.Flush();
			return m_stream.ToArray();
		}
	}

	public void Serialize(int value)
	{
		m_writer.Write(value);
	}

	public void Serialize(Vector3 value)
	{
		m_writer.Write(value.x);
		m_writer.Write(value.y);
		m_writer.Write(value.z);
	}

	public void Serialize(Quaternion value)
	{
		m_writer.Write(value.x);
		m_writer.Write(value.y);
		m_writer.Write(value.z);
		m_writer.Write(value.w);
	}

	public int DeserializeInt()
	{
		return m_reader.ReadInt32();
	}

	public Vector3 DeserializeVector3()
	{
		return new Vector3(m_reader.ReadSingle(), m_reader.ReadSingle(), m_reader.ReadSingle());
	}

	public Quaternion DeserializeQuaternion()
	{
		return new Quaternion(m_reader.ReadSingle(), m_reader.ReadSingle(), m_reader.ReadSingle(), m_reader.ReadSingle());
	}
}
