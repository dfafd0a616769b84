/*
 * Header panel that shows the player's name, picture, flag, level and experience bar from the
 * account data.
 */
using UnityEngine;

public class PanelSingleMapT : UIPopupPanel 
{
	public UILabel labelName;
	public UITexture texProfile;
	public UILabel labelLevel;
	public UISprite spriteExp;
	public UITexture texFlag;
	public GameObject btnStamina;
	
	/// <summary>
	/// Starting at -1 makes the first UpdateLevel call write the label and the bar even when level
	/// or experience is zero.
	/// </summary>
	private int m_lastLevel = -1;
	private int m_lastExp = -1;
	
	void Awake()
	{
		 UIEventListener.Get(btnStamina).onClick = OnClickFunction;
	}
	
	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update () 
	{
	}
	
	void UpdateProfile()
	{
		labelName.text = AccountManager.Instance.Name;
		texProfile.mainTexture = AccountManager.Instance.ProfileTexture;
		texFlag.mainTexture = AccountInfoManager.LoadFlagTexture(AccountManager.Instance.CountryCode);
	}
	
	void UpdateLevel()
	{
		// The label and the fill are rewritten only when the value has changed since the last
		// call.
		if(AccountManager.Instance.Level != m_lastLevel)
		{
			labelLevel.text = AccountManager.Instance.Level.ToString();
			m_lastLevel = AccountManager.Instance.Level;
		}
		
		if(m_lastExp != AccountManager.Instance.Exp)
		{
			// The fill is experience divided by the level's maximum, held to 0–1. For example, 30
			// of 120 gives 0.25.
			spriteExp.fillAmount = Mathf.Clamp01((float)AccountManager.Instance.Exp / (float)AccountManager.Instance.MaxExp);
			m_lastExp = AccountManager.Instance.Exp;
		}
	}
	
    void OnClickFunction(GameObject go)
    {
        if (go == btnStamina)
        {
        }
    }
}
