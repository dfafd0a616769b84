// Stand-in for the networking library (Nettention.Proud): Marshaler, the static Read/Write of the plain types
// that generated proxies and stubs call (a project marshaler derives from it and adds its own types).
namespace Nettention.Proud
{
	public class Marshaler
	{
		public static void Write(Message msg, bool value) { msg.Write(value); }
		public static void Write(Message msg, byte value) { msg.Write(value); }
		public static void Write(Message msg, short value) { msg.Write(value); }
		public static void Write(Message msg, int value) { msg.Write(value); }
		public static void Write(Message msg, long value) { msg.Write(value); }
		public static void Write(Message msg, ulong value) { msg.Write(value); }
		public static void Write(Message msg, float value) { msg.Write(value); }
		public static void Write(Message msg, string value) { msg.Write(value); }

		public static bool Read(Message msg, out bool value) { return msg.Read(out value); }
		public static bool Read(Message msg, out byte value) { return msg.Read(out value); }
		public static bool Read(Message msg, out short value) { return msg.Read(out value); }
		public static bool Read(Message msg, out int value) { return msg.Read(out value); }
		public static bool Read(Message msg, out long value) { return msg.Read(out value); }
		public static bool Read(Message msg, out ulong value) { return msg.Read(out value); }
		public static bool Read(Message msg, out string value) { return msg.Read(out value); }
		public static bool Read(Message msg, out float value) { return msg.Read(out value); }
	}
}
