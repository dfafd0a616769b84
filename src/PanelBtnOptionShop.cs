/*
 * Decorates the shop button. On each enable after the first, it either shows a sale badge or
 * starts a once-a-second poll of the buyable count. If a limited-time offer exists, it also counts
 * that offer down with the time animation. Disabling stops both coroutines.
 */
using UnityEngine;
using System.Collections;
using System;

public class PanelBtnOptionShop : MonoBehaviour 
{
	const float updateTime = 1.0f;

	public GameObject shopCountObject;
	public UILabel labelShopCount;
	public UILabel labelLimitedTime;
	public Animation timeAnimation;
	public string timeAnimationName;
	public string noTimeAnimationName;

	public GameObject shopSaleObject;

	/// <summary>
	/// Starts at -1 so that a first poll returning zero or more writes the label.
	/// </summary>
	int m_prevCount = -1;
	bool bAwake;

	void OnEnable(){
		// The first OnEnable only sets bAwake; the badges are refreshed from the second enable
		// onward.
		if( bAwake ){
			bool IsItemSale = ShopManager.Instance.HasSaleItem();
			if( IsItemSale ){
				shopSaleObject.SetActive(true);
				shopCountObject.SetActive(false);
			}else{
				shopSaleObject.SetActive(false);

				StartCoroutine(UpdateCount());
			}

			
			TimeSpan ts;
			if( ShopManager.Instance.TryGetShortRemainTime(out ts) ){
				StartCoroutine(UpdateLimitedTime(ts));
			}else{
				timeAnimation.Play(noTimeAnimationName);
			}
		}
		bAwake=true;
		
	}

	void OnDisable(){
		StopAllCoroutines();
	}

	IEnumerator UpdateCount(){
		while(true){
			int count = ShopManager.Instance.GetPossibleBuyCount();
			if( m_prevCount!=count ){
				shopCountObject.SetActive( count>0 );
				labelShopCount.text = count.ToString();
				m_prevCount=count;
			}

			yield return new WaitForSeconds(updateTime);
		}
	}

	IEnumerator UpdateLimitedTime(TimeSpan ts){
		timeAnimation.Play(timeAnimationName);

		// The end time is fixed once against the local clock, and each tick shows endTime minus
		// now. For 1 day 2 hours left, the first tick gets 1, 2, 0, 0.
		DateTime endTime = DateTime.Now +ts;

		while(true){
			TimeSpan remainTime = endTime - DateTime.Now;
			if( remainTime.TotalSeconds<=0 ){
				break;
			}else{
				labelLimitedTime.text = Localization.instance.Get("BtnOption_Shop_RemainTime", remainTime.Days, remainTime.Hours, remainTime.Minutes, remainTime.Seconds);
			}

			yield return new WaitForSeconds(updateTime);
		}

		timeAnimation.Play(noTimeAnimationName);
	}
}
