// Stand-ins for the ciphers that hide the design tables (Galnevex_Xts), the version check
// (VersionEncryptor), the web API packets (BKPacketEncryptor) and the push registration
// (TS_APIEncryptor). Their cipher and keys are not in the sources, so each of these passes the data
// through unchanged: nothing is encrypted or decrypted, and the tables and replies they read are plain.
namespace BraveRix
{
	public static class Galnevex_Xts
	{
		public static byte[] Decrypt(byte[] data)
		{
			return data;
		}
	}

	public static class VersionEncryptor
	{
		public static string Encrypt(string data)
		{
			return data;
		}

		public static string Decrypt(string data)
		{
			return data;
		}
	}

	public static class BKPacketEncryptor
	{
		public static string Encrypt(string data)
		{
			return data;
		}

		public static string Decrypt(string data)
		{
			return data;
		}
	}

	public static class TS_APIEncryptor
	{
		public static string Encrypt(string data)
		{
			return data;
		}
	}
}
