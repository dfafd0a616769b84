/*
 * Shows the online-friend count on enable, hiding the count object when no friend is online.
 */
using UnityEngine;

public class PanelMainMenuOnlineFriendCount : MonoBehaviour
{
	public GameObject	countObject;
	public UILabel		labelCount;

	void OnEnable()
	{
		Play();
	}

	void Play()
	{
		int onlineFriendCount = FriendManager.Instance.GetOnlineFriendCount();
		countObject.SetActive(onlineFriendCount > 0);
		labelCount.text = onlineFriendCount.ToString();
	}
}
