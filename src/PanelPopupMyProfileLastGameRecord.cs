/*
 * Lists the latest games as cloned slots in a grid. Play destroys the old slots, hides the
 * template, makes one slot per LatestGameInfo and repositions the grid. Disabling the object
 * destroys the slots again.
 */
using UnityEngine;
using System.Collections.Generic;

public class PanelPopupMyProfileLastGameRecord : MonoBehaviour 
{
	public UIGrid uiGrid;
	public GameObject originalObject;
	
	private List<GameObject> m_listSlot = new List<GameObject>();
	
	public void Play()
	{
		Clear();
		
		originalObject.SetActive(false);
		
		AccountStatisticsManager.LatestGameInfo[] infos = AccountStatisticsManager.Instance.LatestGameInfos;
		// Slots are named by zero-padded index ("000", "001", …), so alphabetical order matches
		// array order for up to 1000 entries.
		int sortId = 0;
		foreach(AccountStatisticsManager.LatestGameInfo info in infos)
		{
			MakeSlot(info, sortId);
			++sortId;
		}
		
		uiGrid.Reposition();
	}

	public void OnDisable()
	{
		Clear();
	}

	void Clear()
	{
		foreach(GameObject obj in m_listSlot)
		{
			DestroyImmediate(obj);
		}
		m_listSlot.Clear();
	}
	
	void MakeSlot(AccountStatisticsManager.LatestGameInfo info, int sortId)
	{
		GameObject slot = (GameObject)Instantiate(originalObject);
		slot.SetActive(true);
		Utility.SetParentSaveChildLocalTranform(uiGrid.transform, slot.transform);
		PanelPopupMyProfileLastGameRecordSlot slotScript = slot.GetComponent<PanelPopupMyProfileLastGameRecordSlot>();
		slotScript.Play(info);
		slot.name = string.Format("{0:000}", sortId);

		m_listSlot.Add(slot);
	}
	
}
