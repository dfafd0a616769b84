/*
 * Age gate where the player enters an age by typing or with the plus and minus buttons, kept
 * between 0 and 120. At 18 or more, a PlayerPrefs flag is stored, the callback runs once and the
 * panel closes. Younger ages show a notice. From the second such attempt on, the time is stored
 * and the panel closes.
 */
using UnityEngine;

public class PanelCheckAge : UIPopupPanel 
{
    public GameObject btnOk;

    public GameObject btnPlus;
    public GameObject btnMinus;

    public UIInput labelAge;

    public CheckAge.OKCallbackDelegate m_OkCallback;
	
	string strOldAge;

    void Awake()
    {
        UIEventListener.Get(btnOk).onClick = OnClickFunction;
        UIEventListener.Get(btnPlus).onClick = OnClickFunction;
        UIEventListener.Get(btnMinus).onClick = OnClickFunction;
    }

    protected override void OnIn(bool isFirstCall)
    {
        // Each opening starts at 14 and makes that the last accepted text.
        labelAge.text = "14";
		strOldAge = labelAge.text;
    }
	
	void LateUpdate()
	{
		if(labelAge.text.Equals( strOldAge ) == false)
		{
			int nAge;
			if(int.TryParse( labelAge.text, out nAge ) == false)
			{
				// An emptied field stays, so that a new age can be typed; other text is put back.
				if(labelAge.text.Length > 0)
				{
					labelAge.text = strOldAge;
				}
				return;
			}
			// Typed values are clamped, so 150 becomes 120 and -5 becomes 0, and the result
			// becomes the new accepted text.
			if(nAge < 0)
			{
				labelAge.text = "0";
			}
			else if(nAge > 120)
			{
				labelAge.text = "120";
			}
			
			strOldAge = labelAge.text;
		}
	}
	
	
	
	public void SetOKCallback(CheckAge.OKCallbackDelegate OkCallback)
	{
		m_OkCallback = OkCallback;
	}
	
    void OnClickFunction( GameObject go )
    {
        if(go == btnOk)
        {
			int nAge;
			// Empty or non-numeric text makes OK do nothing.
			if(int.TryParse( labelAge.text, out nAge ))
			{
				OnSelectAge( nAge );
			}
        }
        else if(go == btnPlus)
        {
			int nPlusAge;
			// A failed parse leaves 0, so plus on an empty field gives 1 and minus gives 0.
			int.TryParse( labelAge.text, out nPlusAge );
			nPlusAge++;
			
			if(nPlusAge > 120) 
			{
				labelAge.text = "120";
			}
			else 
			{				
				labelAge.text = nPlusAge.ToString();
			}
        }
        else if(go == btnMinus)
        {
			int nMinusAge;
			int.TryParse( labelAge.text, out nMinusAge );
			nMinusAge--;
			
			if(nMinusAge < 0)
			{
				labelAge.text = "0";
			}
			else 
			{
				labelAge.text = nMinusAge.ToString();
			}
        }
    }
	
	/// <summary>
	/// Static, so under-age attempts are counted across openings and instances for as long as the
	/// app runs.
	/// </summary>
	static int m_nOpenCount = 0;
	void OnSelectAge( int nAge )
	{
		if(nAge >= 18)
		{
			PlayerPrefs.SetInt( "CheckAdultUser", 1 );
			
			if(m_OkCallback != null)
			{
				m_OkCallback();
				// Cleared after use so the callback runs at most once per setting.
				m_OkCallback = null;
			}
			
			OutNow();
		}
		else 
		{			
			OpenNotice();
		}
	} 
	
	void OpenNotice()
	{
		m_nOpenCount++;
		if( m_nOpenCount >= 2 )
		{
			// Stored in the current culture's default date and time format.
			PlayerPrefs.SetString( "CheckAgeTime", System.DateTime.Now.ToString() );
			
			PopupUI.Instance.OpenCheckAgeMsg( Localization.instance.Get("PanelPopupCheckAge1"), null );
			OutNow();
		}
		else 
		{
			PopupUI.Instance.OpenCheckAgeMsg( Localization.instance.Get("PanelPopupCheckAge0"), null );
			
		}
	}
}
