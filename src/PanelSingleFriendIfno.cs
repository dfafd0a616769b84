/*
 * Friend profile button. SetProfile requests a profile texture for a Facebook user id and applies
 * it when the callback reports success. SetBtnOnOff enables or disables clicks through the
 * BoxCollider, and a click requests a gift box sync.
 */
using UnityEngine;

public class PanelSingleFriendIfno : MonoBehaviour
{
	public UITexture texPicture;
	
	void Awake()
	{
		UIEventListener.Get(gameObject).onClick = OnClickFunction;
	}
	
	void Start()
	{
		
	}
	
	void Update()
	{		
	}
	
	public void SetProfile(string strFacebookUID)
	{
		// A null or empty id sends no request and leaves the picture unchanged.
		if (string.IsNullOrEmpty(strFacebookUID) == true)
		{
			return;
		}

		FacebookManager.Instance.GetUserProfileTexture(strFacebookUID, OnUserProfileTextureDelegate);
	}
	
	public void SetBtnOnOff(bool bOn)
	{
		// Needs a BoxCollider on the same object.
		BoxCollider boxCollider = GetComponent<BoxCollider>();
		boxCollider.enabled = bOn;
	}
	
	private void OnUserProfileTextureDelegate(bool success, Texture2D texture)
	{
		// A failed load or a missing texPicture leaves the current picture in place.
		if (success && texPicture != null)
		{
			texPicture.mainTexture = texture;
		}		
	}
	
	void OnClickFunction(GameObject go)
	{
		if (go == gameObject)
		{
			SelroTo.Instance.GiftBoxInfoReq(false, true);//선물함 뷰 동기화
		}
	}	
}
