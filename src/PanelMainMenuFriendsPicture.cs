/*
 * Shows up to four randomly chosen friend pictures in a grid on the main menu. Each refresh
 * destroys the previous slot clones, copies the friend list and draws friends without repetition.
 * It then clones the hidden template slot once per friend and repositions the grid. Update runs
 * the refresh again while no slots exist but friends have since become available.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class PanelMainMenuFriendsPicture : MonoBehaviourObject 
{
	private const int slotCountMax = 4;
	public UIGrid uiGrid;
	public GameObject originalSlot;
    public GameObject[] objHaveFriends; 

	/// <summary>
	/// Holds the clones made by MakeSlot; this list is the only handle used to destroy them on the
	/// next refresh.
	/// </summary>
	private List<GameObject> m_listSlot = new List<GameObject>();

	void Update()
	{
		// Covers friend data that arrives after Play: once friends exist and no slot is shown, the
		// grid is built.
		if(m_listSlot.Count == 0 && FriendManager.Instance.FriendInfos.Count > 0)
		{
			UpdateFriendList();
		}
	}

	public void Play()
	{
		SetActive(true);
		
		originalSlot.SetActive(false);
		
		UpdateFriendList();
	}
	
	public void Stop()
	{
		SetActive(false);
	}

	private void UpdateFriendList()
	{
		foreach(GameObject slot in m_listSlot)
		{
			DestroyImmediate(slot);
		}
		
		m_listSlot.Clear();
		
		// Working on a copy lets drawn friends be removed without changing FriendManager's list.
		List<FriendInfo> friendInfos = new List<FriendInfo>(FriendManager.Instance.FriendInfos);
		
		int count = Mathf.Min(friendInfos.Count, slotCountMax);

		// With no friends, the friend-dependent objects are hidden and the grid stays empty.
		if(count == 0)
        {
            foreach (GameObject obj in objHaveFriends)
            {
                obj.SetActive(false);
            }

			return;
		}

        foreach (GameObject obj in objHaveFriends)
        {
            obj.SetActive(true);
        }
		
		for(int i=0; i<count; i++)
		{
			// Removing each pick keeps the friends distinct. For example, with 6 friends the four
			// draws choose from 6, 5, 4 and then 3 entries.
			FriendInfo info = friendInfos[UnityEngine.Random.Range(0, friendInfos.Count)];
			
			friendInfos.Remove(info);
			
			MakeSlot(info);
		}		
		
		uiGrid.Reposition();
	}

	private void MakeSlot(FriendInfo info)
	{
		GameObject slotObject = Instantiate(originalSlot) as GameObject;
		
		slotObject.SetActive(true);
		
		PanelMainMenuFriendsPictureSlot slot = slotObject.GetComponent<PanelMainMenuFriendsPictureSlot>();
		slot.Play(info);
		
		Utility.SetParentSaveChildLocalTranform(uiGrid.transform, slotObject.transform);
		
		m_listSlot.Add(slotObject);
	}
}
