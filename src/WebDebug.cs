/*
 * Survives scene loads and sets a debug flag whenever WebLogin is called.
 */
using UnityEngine;

public class WebDebug : MonoBehaviour {

	private bool isOnDebug = false;

	void Awake()
	{
		DontDestroyOnLoad(this);
	}

	void Start () 
	{
	
	}
	
	void Update () 
	{
	
	}

	public void WebLogin(string debug)
	{
		isOnDebug = true;
	}
}
