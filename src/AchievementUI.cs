/*
 * Queues achievement notifications and shows them in two stages, driven by Update. First a banner
 * is shown for each cleared achievement. Once banners are done and the game is outside its play
 * phases, a reward popup is shown for each achievement flagged for one. Each stage runs only while
 * CanShowBanner or CanShowPopup has enabled it. Popups appear one at a time, and ClosePopup must
 * be called before the next one can open. Instance is set in Awake, so it is null until the
 * component has awoken.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class AchievementUI : MonoBehaviour {
    static AchievementUI s_instance;
	public static AchievementUI Instance
	{
		get
		{
			return s_instance;
		}
	}
	
	public PanelAchievement panelBannerAchievement {
		get {
			return PrefabManager.Instance.panelBannerAchievement;
		}
	}
	public PanelPopupAchievementReward panelPopupAchievement {
		get {
			return PrefabManager.Instance.panelPopupAchievement;
		}
	}
    public PanelPopupAchievementList panelPopupAchievementList {
        get {
            return PrefabManager.Instance.panelPopupAchievementList;
        }
    }
	public AudioClip clearAudioClip;
	public AudioClip showAchievementUIAudioClip;
	
	Queue<AchievementInfo> m_qBannerAchievementInfo		= new Queue<AchievementInfo>();
	Queue<AchievementInfo> m_qPopupAchievementInfo		= new Queue<AchievementInfo>();
	
	Queue<AchievementInfo> m_qCurrentBannerAchievementInfo	= new Queue<AchievementInfo>();
	AchievementInfo m_currentPopupAchievementInfo;
	
	bool m_allowShowBanner;
	bool m_allowShowPopup;
	
	bool m_isShowPopup;
	
	
	void Awake(){
		s_instance	= this;
	}
	
	void Update () {
		if(m_allowShowBanner){
			CheckBanner();
		}
		
		if(m_allowShowPopup){
			CheckPopup();
		}
	}
	
	public void Play(AchievementInfo info){

        // The achievement is dropped only when both the shard and the achievement disallow
        // rewards; if either one allows them, it is queued.
        if (!ShardConfigInfo.Instance.CanRecvReward && !info.canRecvReward)
            return;  

		m_qBannerAchievementInfo.Enqueue(info);
	}
	
	/// <summary>
	/// While no banner is up, pending banners take priority; shown banners are moved to the popup
	/// queue only once nothing is left to show as a banner.
	/// </summary>
	void CheckBanner(){
		// 띄우는 중이 아니라면 하나 띄워준다 or 팝업을 체크해본다 or 띄웠던 것들도 팝업을 체크해본다
		if(!PanelAchievement.IsPopup){
			if(m_qBannerAchievementInfo.Count > 0){
				PlayBanner();
			}
			else if(m_qCurrentBannerAchievementInfo.Count > 0){
				// In these four play phases the transfer is skipped, and the Clear below still
				// runs, so banners shown during play never become popups.
				if(PhaseManager.Instance.CurrentPhase != CommonDefine.Phase.Game && PhaseManager.Instance.CurrentPhase != CommonDefine.Phase.GameResult &&
					PhaseManager.Instance.CurrentPhase != CommonDefine.Phase.SingleGame && PhaseManager.Instance.CurrentPhase != CommonDefine.Phase.OfflineGame){
				    // 팝업을 체크해본다
					// 다른 페이즈에 있을때만 바뀌도록
					int count = m_qCurrentBannerAchievementInfo.Count;
					for(int i=0; i<count; ++i){
						AchievementInfo info = m_qCurrentBannerAchievementInfo.Dequeue();
						
						if(info.isShowPopup){
							m_qPopupAchievementInfo.Enqueue(info);
						}
					}
				}
				
				// This matters only in the play phases; after the transfer loop the queue is
				// already empty.
				m_qCurrentBannerAchievementInfo.Clear();
			}
		}
	}
	
	void CheckPopup(){
		// 팝업 이미지 띄우는 중이 아니고, 팝업 업적이 남아 있다면 보여준다
		if(!m_isShowPopup && m_qPopupAchievementInfo.Count > 0){
			PlayPopup();
		}
	}
	
	public void CanShowBanner(bool show){
		m_allowShowBanner	= show;
	}
	public void CanShowPopup(bool show){
		m_allowShowPopup	= show;
	}
	
	void PlayBanner(){
		// 보여줄 게 없다면 나간다
		if(m_qBannerAchievementInfo.Count == 0){
			return;
		}
		
		// While the banner panel is still active, the item stays queued and is retried on the next
		// frame.
		if(panelBannerAchievement._activeSelf){
			return;
		}
		
		// 보여줄 배너가 있다면 보여준다
		AchievementInfo info		= m_qBannerAchievementInfo.Dequeue();
		// Each shown banner is remembered so it can be turned into a popup later in CheckBanner.
		m_qCurrentBannerAchievementInfo.Enqueue(info);
		panelBannerAchievement.Play(info);
		
		AudioManager.Instance.PlayAudioClip(clearAudioClip, AudioType.Effect);
	}
	
	void PlayPopup(){
		// 보여줄 게 없다면 나간다
		if(m_qPopupAchievementInfo.Count == 0){
			return;
		}
		
		// Setting the flag blocks CheckPopup from opening another popup until ClosePopup clears
		// it.
		m_isShowPopup			= true;
		m_currentPopupAchievementInfo	= m_qPopupAchievementInfo.Dequeue();
		
		// 보여줄 업적보상이 있다면 보여준다
		UIPopupPanelManager.PlayPopup(panelPopupAchievement);
	}
	
	public void ClosePopup(){
		m_currentPopupAchievementInfo	= null;
		m_isShowPopup	= false;
	}
	
	public AchievementInfo CurrentPopupAchievementInfo{
		get {
			return m_currentPopupAchievementInfo;
		}
	}
    /// <summary>
    /// Opening the list also reports TouchAchievement progress.
    /// </summary>
    public void OepnAchievementListUI() {
        UIPopupPanelManager.PlayPopup(panelPopupAchievementList);

        GALNEVEX.AchievementManager.Instance.NotifyAchievement(CommonDefine.AchievementType.TouchAchievement);
    }
}
