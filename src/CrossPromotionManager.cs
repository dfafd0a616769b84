/*
 * Keeps a per-device record of cross promotions already carried out and decides whether a
 * promotion banner may open. The list is loaded from PlayerPrefs the first time Instance is read,
 * and each SaveLocalCPInfo writes it back in full. SetPromotionInfo stores the given info and runs
 * CheckInfo. That sets the flag OpenBanner requires only when the current store is listed and the
 * time spans fit; until then OpenBanner does nothing.
 */
using System.Collections.Generic;

using UnityEngine;

public class CrossPromotionManager 
{
	private const string playerpref_alreadydonecrosspromotionlist = "adcpl";

    /// <summary>
    /// Stored as one comma-joined string under the PlayerPrefs key, so a package name containing a
    /// comma splits into two entries on the next load.
    /// </summary>
    private List<string> m_listAlreadyDoneCP = new List<string>();

	private BraveRix.CPM_PromotionInfo m_promotionInfo;

	private bool m_isPromotionAvailable = false;

	private static CrossPromotionManager s_instance = null;
	
	public static CrossPromotionManager Instance
	{
		get {
			if(s_instance == null)
			{
				s_instance = new CrossPromotionManager();
                s_instance.LoadLocalCPInfos();
			}
			return s_instance;
		}
	}

    private void LoadLocalCPInfos()
    { 
        {
            m_listAlreadyDoneCP.Clear();

            string listString = PlayerPrefs.GetString(playerpref_alreadydonecrosspromotionlist, string.Empty);
            if (!string.IsNullOrEmpty(listString))
            {
                string[] arraystring = listString.Split(new char[] { ',' }, System.StringSplitOptions.RemoveEmptyEntries);
                foreach (string packageName in arraystring)
                {
                    m_listAlreadyDoneCP.Add(packageName);
                }
            }
        }
    }

	/// <summary>
	/// Appends without checking for duplicates, so saving the same name twice stores it twice.
	/// IsAlreadyDoneLocalCP still answers correctly.
	/// </summary>
	public void SaveLocalCPInfo(string packageName)
	{
		m_listAlreadyDoneCP.Add(packageName);

        PlayerPrefs.SetString(playerpref_alreadydonecrosspromotionlist, System.String.Join(",", m_listAlreadyDoneCP.ToArray()));
	}

	public bool IsAlreadyDoneLocalCP(string packageName)
	{
		foreach(string localPackageName in m_listAlreadyDoneCP)
		{
			// 이미 수행한 프로모션이면
            if (localPackageName == packageName)
			{
				return true;
			}
		}
		return false;
	}

	public void OpenBanner()
	{
		if(!m_isPromotionAvailable)
		{
			return;
		}
		PopupUI.Instance.OpenPromotionBanner(m_promotionInfo.ClientToImageUrl, m_promotionInfo.ClientToUrl);
	}

	public void SendPromotionEvent(BraveRix.CPM_EventType type)
	{
		BraveRix.CPM_EventRequest param = new BraveRix.CPM_EventRequest();
		param.EventType = type;
		param.UID = AccountManager.Instance.FacebookID;
		param.Value = AccountManager.Instance.Level;
		BKApi.Instance.PromotionEvent(param, PromotionEventCallback);
	}

	public void SetPromotionInfo(BraveRix.CPM_PromotionInfo info)
	{
		m_promotionInfo = info;
		CheckInfo();
	}

	/// <summary>
	/// Store names are compared exactly, including case. With StoreType returning Facebook, myOs is
	/// "facebook", so "android,facebook" passes but "android, Facebook" does not. The time check
	/// then needs BeginTimeSpan ≤ 0 and EndTimeSpan ≥ 0: -10 and 50 pass, 5 and 50 fail. Nothing in
	/// this class sets the flag back to false.
	/// </summary>
	private void CheckInfo()
	{
		// OS 체크
		string[] openOs = m_promotionInfo.ClientToOpenStores.Split(new char[]{','}, System.StringSplitOptions.RemoveEmptyEntries);
		string myOs = string.Empty;
		switch(CommonDefine.StoreType)
		{
		case BraveRix.eStoreType.eStoreType_Android:
			myOs = "android";
			break;
		case BraveRix.eStoreType.eStoreType_IOS:
			myOs = "ios";
			break;
		case BraveRix.eStoreType.eStoreType_Facebook:
			myOs = "facebook";
			break;
		case BraveRix.eStoreType.eStoreType_Amazon:
			myOs = "amazon";
			break;
		default:
			//에디터 상에서 테스트 할경우.
			myOs = "android";
			break;
		}

		bool isOpenOs = false;
		foreach(string checkOs in openOs)
		{
			if(checkOs == myOs)
			{
				isOpenOs = true;
				break;
			}
		}
		if(isOpenOs == false)
		{
			return;
		}

		// 어느 한계치 이상이거나 이하일 경우 실패
		if(m_promotionInfo.BeginTimeSpan > 0 || m_promotionInfo.EndTimeSpan < 0)
		{
			return;
		}
		m_isPromotionAvailable = true;
	}

	private void PromotionEventCallback(bool isSuccess, int errorCode, string responseData)
	{
		if(isSuccess == false)
		{
			return;
		}
	}
}
