/*
 * Info popup that shows the panel for one ranking type. The close button calls OutNow.
 */
using MelmeRen;
using UnityEngine;

public class PanelPopupRankingInfo : UIPopupPanel 
{
	public GameObject btnClose;
	public GameObject ObjCountry;
	public GameObject ObjGlobal;
	public GameObject ObjFriend;
	
	void Awake()
	{
		UIEventListener.Get(btnClose).onClick = OnClickFunction;
	}
	
	void Start () 
	{
	}

	public void SetType(RankingType rankType)
	{
		// Hiding all three first means at most one panel shows after any call, and a RankingType
		// other than these three leaves all of them hidden.
		ObjCountry.SetActive(false);
		ObjGlobal.SetActive(false);
		ObjFriend.SetActive(false);

		if (rankType == RankingType.Country)
		{
			ObjCountry.SetActive(true);

		}
		if (rankType == RankingType.Global)
		{
			ObjGlobal.SetActive(true);

		}
		if (rankType == RankingType.Friend)
		{
			ObjFriend.SetActive(true);

		}		
	}
	
	protected override void OnIn (bool isFirstCall)
	{
		
    }	
	
	void OnClickFunction(GameObject go)
    {
		if(go==btnClose)
		{
			OutNow();
		}
    }

	
}
