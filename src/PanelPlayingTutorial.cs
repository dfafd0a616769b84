/*
 * Play uses webInAnimation, shows webObject and hides mobileObject, and sets inAnimationName
 * before In() starts the popup.
 */
using UnityEngine;

public class PanelPlayingTutorial : UIPopupPanel {
	
	public string mobileInAnimation;
	public string webInAnimation;

	public GameObject mobileObject;
	public GameObject webObject;	
    
	public void Play()
	{
		inAnimationName = webInAnimation;
		mobileObject.SetActive(false);
		webObject.SetActive(true);
		In();
	}
}
