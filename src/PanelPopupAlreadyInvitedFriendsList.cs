/*
 * Popup listing the names passed to SetOverlapInviteUser. Each call activates the panel, destroys
 * the earlier rows, and clones the template slot into the table once per name.
 */
using UnityEngine;

using System.Collections.Generic;

public class PanelPopupAlreadyInvitedFriendsList : UIPopupPanel
{
	//----- field -----
	public GameObject OriginalSlot;
	public UITable UiTable;
	private List<GameObject>	m_listSlots = new List<GameObject>();
	//----- property -----

	//----- method -----
	#region PUBLIC
	#endregion
	
	#region PRIVATE
	protected override void OnIn(bool isFirstCall)
	{
		// Re-sorts and lays out whatever rows exist when the popup opens.
		UiTable.sorted = true;
		UiTable.Reposition();
	}
	
	protected override void OnOut()
	{
		
	}
	
	public void SetOverlapInviteUser(List<string> m_listName)
	{		
		this.gameObject.SetActive(true);
		CleardSlot();
		int nTotal = m_listName.Count;
		for(int i = 0; i < nTotal; ++i ) {
			MakeSlot(m_listName[i], i);
		}
		UiTable.sorted = true;
		UiTable.Reposition();
	}

	void MakeSlot(string strName, int nIndex)
	{
		GameObject obj = (GameObject)Instantiate(OriginalSlot);
		obj.SetActive(true);
		UILabel text = obj.GetComponentInChildren<UILabel>();
		text.text = strName;
		// Zero-padded index names keep the sorted table in list order, so 009 comes before 010.
		obj.name = string.Format("{0:000}", nIndex);
		
		Utility.SetParentSaveChildLocalTranform(UiTable.transform, obj.transform);
		
		m_listSlots.Add(obj);
	}
	
	void CleardSlot()
	{
		foreach(GameObject obj in m_listSlots)
		{
			DestroyImmediate(obj);
		}
		
		m_listSlots.Clear();
	}	
	#endregion
}
