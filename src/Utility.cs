/*
 * Static helpers for reparenting transforms, finding components, converting bytes, hex and Unix
 * time, encrypting text with Triple DES, XOR masking, packing floats into shorts, and
 * instantiating resource prefabs. The Triple DES key is derived from the device identifier, so
 * text encrypted on one device can only be decrypted on that same device.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.IO;

public static class Utility  
{
  /// <summary>
  /// Assigning Transform.parent keeps the world pose and changes the local values, so the local
  /// values are saved and restored to keep the child's offset relative to its new parent.
  /// </summary>
  public static void SetParentSaveChildLocalTranform(Transform parent, Transform child)
  {
    Vector3 localPosition = child.localPosition;
    Vector3 localScale = child.localScale;
    Quaternion localRotation = child.localRotation;
    child.parent = parent;
    child.localPosition = localPosition;
    child.localScale = localScale;
    child.localRotation = localRotation;
  }

  // 타입 파라미터를 사용해서 Parent를 포함해서 찾음
  public static T FindInParents<T>(GameObject go) where T : Component
  {
    if (go == null) return null;

    var comp = go.GetComponent<T>();

    if (comp == null)
    {
      Transform t = go.transform.parent;

      // Walks up through the ancestors and stops at the first match; the result is null if none
      // has a T.
      while (t != null && comp == null)
      {
        comp = t.gameObject.GetComponent<T>();
        t = t.parent;
      }
    }
    return comp as T;
  }
	
  public static byte[] ToByteArray(string str)
  {
    char[] cArray = str.ToCharArray();

    byte[] bArray = new byte[cArray.Length];
    for (int i = 0; i < bArray.Length; ++i)
    {
      // Each char becomes a single byte; Convert.ToByte throws OverflowException for chars above
      // 255.
      bArray[i] = (byte)Convert.ToByte(cArray[i]);
    }
    return bArray;
  }

  public static string ToString(byte[] byteArray)
  {
    // Decodes as UTF-8, so it inverts ToByteArray only for ASCII text.
    string str = System.Text.Encoding.UTF8.GetString(byteArray);

    return str;
  }

  public static string ToHexString(int intValue)
  {
    // Gives lowercase hex with no prefix: 255 becomes "ff" and -1 becomes "ffffffff".
    string str = intValue.ToString("x");
    return str;
  }

  public static string ToHexString(uint uintValue)
  {    
    string str = uintValue.ToString("x");
    return str;
  }


  public static int ToInt(string hexString)
  {
    string strHex = DeleteHexPrefix(hexString);
    // Hex parsing of an int wraps, so "ffffffff" gives -1.
    int intValue = int.Parse(strHex, System.Globalization.NumberStyles.HexNumber);
    return intValue;
  }

  public static uint ToUInt(string hexString)
  {
    string strHex = DeleteHexPrefix(hexString);
    uint uintValue = uint.Parse(strHex, System.Globalization.NumberStyles.HexNumber);
    return uintValue;
  }

  //UnixTimerStamp To Datetime
  public static System.DateTime ToDateTime(double unixTimeStamp)
  {
    System.DateTime time = new System.DateTime(1970, 1, 1, 0, 0, 0, 0);
    // For example, 86400 gives 1970-01-02 00:00:00, with an Unspecified Kind.
    time = time.AddSeconds(unixTimeStamp);
    return time;
  }
  public static System.DateTime ToDateTime( Int64 unixTimeStamp )
  {
    return ToDateTime( Convert.ToDouble( unixTimeStamp ) );
  }
  //Datetime To UtcTime
  public static int ToUtcTime(System.DateTime time)
  {
    System.DateTime __1970 = new System.DateTime(1970, 1, 1, 0, 0, 0, 0);
    System.DateTime __time = time.ToUniversalTime();
    // The cast truncates fractional seconds.
    return (int)(__time - __1970).TotalSeconds;
  }

  //Datetime 날짜 경과 DayTime
  public static int DayCount()
  {
    System.DateTime __1970 = new System.DateTime(1970, 1, 1, 0, 0, 0, 0);
    System.DateTime __time = DateTime.Now;
    // Counts whole days from the epoch to the local current time.
    return (int)(__time - __1970).TotalDays;
  }

  //현제 UTC Time return 
  public static int CurrentUtcTime()
  {
    return ToUtcTime(System.DateTime.Now);
  }

  private static string DeleteHexPrefix(string hexString)
  {    
    // Removes every "0x" in the string, not only a leading one.
    return hexString.Replace("0x", string.Empty);
  }
  

  /// <summary>
  /// 24 bytes is the 192-bit Triple DES key size.
  /// </summary>
  private const int c_KEY_SIZE = 24; //일단 24

  public static byte[] EncryptTextToMemory(string Data, byte[] key)
  {
    try
    {
      MemoryStream mStream = new MemoryStream();

      CryptoStream cStream =
              new CryptoStream(mStream,
              new TripleDESCryptoServiceProvider().CreateEncryptor(GetKey(), key),
              CryptoStreamMode.Write);

      byte[] byteData = ToByteArray(Data);
      cStream.Write(byteData, 0, byteData.Length);
      // Writes the padded final block; without this call the last block would be missing from the
      // output.
      cStream.FlushFinalBlock();

      byte[] byteArray = mStream.ToArray();

      cStream.Close();
      mStream.Close();

      return byteArray;
    }
    catch (CryptographicException)
    {      
      // Cryptographic failures give null instead of throwing.
      return null;
    }
  }

  public static string DecryptTextFromMemory(byte[] Data, byte[] key)
  {
    try
    {
      MemoryStream msDecrypt = new MemoryStream(Data);
      CryptoStream csDecrypt = new CryptoStream(msDecrypt,
              new TripleDESCryptoServiceProvider().CreateDecryptor(GetKey(), key),
              CryptoStreamMode.Read);

      // StreamReader decodes the plaintext as UTF-8 by default.
      StreamReader srDecrypt = new StreamReader(csDecrypt);

      return srDecrypt.ReadToEnd();
    }
    catch (CryptographicException)
    {
      return null;
    }
  }

  private static byte[] GetKey()
  {
    char[] cArray = SystemInfo.deviceUniqueIdentifier.ToCharArray();
    byte[] bArray = new byte[c_KEY_SIZE];

    for (int i = 0; i < c_KEY_SIZE; ++i)
    {
      // Repeats the identifier's chars cyclically, so "abc" gives a,b,c,a,b,c and so on up to 24
      // bytes.
      bArray[i] = (byte)Convert.ToByte(cArray[i % cArray.Length]);
    }

    return bArray;
  }

  public static string XOR_EncryptDecrypt(string str, uint key)
  {
    char[] chars = str.ToCharArray();
    for (int i = 0; i < chars.Length; i++)
      chars[i] = (char)(chars[i] ^ key);
    return new string(chars);
  }

  public static bool V3Equal(Vector3 a, Vector3 b)
  {
    // A squared distance below 0.0001 means the points are less than 0.01 apart.
    return Vector3.SqrMagnitude(a - b) < 0.0001f;
  }
	
	public static short FloatToShort( float f )
	{
		// Fixed point with two decimals: 1.234 becomes 123, and ShortToFloat turns that back into
		// 1.23.
		return (short)( f * 100.0f );
	}

	public static float ShortToFloat( short s )
	{
		return ( (float)s / 100.0f );
	}
	
	public static short FloatToShotNoPoint( float f )
	{
		// Drops the fraction, truncating toward zero.
		return (short)f;
	}

	public static float ShortToFloatNoPoint( short s )
	{
		return (float)s;
	}
	
	public static T[] FindCompomentAll <T>() where T : UnityEngine.Component
	{
		// FindObjectsOfTypeAll also returns inactive objects and assets; every T on each owning
		// GameObject is then collected once.
		T[] Components = Resources.FindObjectsOfTypeAll( typeof( T ) ) as T[];
		List<T> ComponentsList = new List<T>();
		
		foreach( T Component in Components )
		{
			T[] go = Component.gameObject.GetComponents<T>( );
			
			if( go != null && go.Length > 0 )
			{
				foreach( T g in go )
				{
					if( !ComponentsList.Contains( g ) )	ComponentsList.Add( g );
				}
			}
		}

		return ComponentsList.ToArray();
	}
	
	public static long Max( long a, long b )
	{
		return ( a > b ) ? a : b;
	}
	public static long Min( long a, long b )
	{
		return ( a < b ) ? a : b;
	}

	public static GameObject InstantiatePanel( string path, Transform parent, Vector3 pos )
	{
		GameObject go = (GameObject)UnityEngine.Object.Instantiate( Resources.Load( path ) );
		go.transform.parent = parent;
		go.transform.localPosition = pos;
		// Position and scale are reset relative to the parent; the rotation keeps its instantiated
		// value.
		go.transform.localScale = Vector3.one;
		return go;
	}
}
