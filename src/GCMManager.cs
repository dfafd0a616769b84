/*
 * Keeps one persistent push-registration object and keeps registration state in PlayerPrefs.
 * RequestGCM runs as a coroutine that posts an encrypted message and a secret key; success sets
 * the stored token flag, and any failure deletes the saved registration id. Setup returns at once
 * until Awake has set the instance.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using BraveRix;

public class GCMManager : MonoBehaviour
{
	private string		app_id;				// push 앱 UID

	static GCMManager m_instance = null;

	private void Awake ()
	{		
		// Surviving scene loads keeps the static instance valid after scene changes.
		DontDestroyOnLoad(this);
		gameObject.name = "GCMManager";
		m_instance = this;

		if( string.IsNullOrEmpty(app_id) == true )
		{			
			int id = 8;
			app_id = id.ToString();
		}
	}

	void Start()
	{
	}

	void Registeration( string RegisterId )
	{		
	}

	IEnumerator RequestGCM( string msg, string secretKey )
	{
		WWWForm form = new WWWForm();
		form.AddField( "data", TS_APIEncryptor.Encrypt( msg ) );
		form.AddField( "secretKey", secretKey );

		string serverURL = "https://apiweb.example:20000/pushReg.aspx";
		WWW www = new WWW( serverURL, form );
		yield return www;

		if (www.error == null)
		{
			string strTemp = www.text;
			
			// A null parse result counts as failure.
			Dictionary<string, object> dictJson = (Dictionary<string, object>)MiniJSON.Json.Deserialize( strTemp );
			if( dictJson == null )
			{
				IsDeviceTokenIos = false;
				PlayerPrefs.DeleteKey( "SaveRegisterId" );

				yield break;
			}

			// A result of 0 means success; any other value drops the saved id.
			int rst = System.Convert.ToInt32( dictJson["result"] );
			if( rst == 0 )		// 성공하면 0...
			{
				IsDeviceTokenIos = true;
			}
			else
			{
				IsDeviceTokenIos = false;
				PlayerPrefs.DeleteKey( "SaveRegisterId" );
			}
		}
		else
		{
			PlayerPrefs.DeleteKey( "SaveRegisterId" );			
			IsDeviceTokenIos = false;
		}
	}
	
	public bool IsDeviceTokenIos
	{
		set
		{
			// Only true is written, so assigning false leaves an earlier stored 1 in place.
			if( value == true )
				PlayerPrefs.SetInt( "IosDeviceToken", 1 );
		}

		get
		{
			// Reads 0 when the key was never set, so the getter returns false.
			int check = PlayerPrefs.GetInt( "IosDeviceToken", 0 );
			if( check == 1 ) return true;
			
			return false;
		}
	}

	public static string SaveRegisterId
	{
		get { return PlayerPrefs.GetString( "SaveRegisterId" ); }
		set { PlayerPrefs.SetString( "SaveRegisterId", value ); }
	}

	public static void Setup( string uid )
	{
		if( m_instance == null )
			return;		
	}
}
