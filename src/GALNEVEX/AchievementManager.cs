/*
 * Tracks the player's achievement state: a list of cleared IDs with the newest first, and a map of
 * in-progress records whose counts are updated by game events. Both lists must be loaded from
 * server data before IsLogin is true, and ClearAchievement does nothing until then. Event methods
 * either add to a count or overwrite it with a total, capped at the target. Clearing moves an
 * entry from the map to the front of the clear list, shows it through AchievementUI and grants
 * ball rewards. The opponent's recent clears are kept separately, up to five.
 */
using UnityEngine;
using System.Collections.Generic;

namespace GALNEVEX {
    public class AchievementManager {
		bool m_isLoadCompleteAchievementList;
		bool m_isLoadProgressAchievementList;
		

		List<string> m_listClearInfo			= new List<string>();
		/// <summary>
		/// The values are the same objects AchievementInfoManager stores and returns, so counts
		/// written here are also seen through that manager.
		/// </summary>
		Dictionary<string, AchievementInfo> m_dictCheckInfo	= new Dictionary<string, AchievementInfo>();
		
		// 상대방 업적 정보
		List<string> m_listOpponentClearInfo	= new List<string>();
		int m_opponentClearCount = 0;
		
        private static AchievementManager s_instance;
        private AchievementManager()
        {
			
		}
		public static AchievementManager Instance {
			get {
	            if (s_instance == null)
	            {
	                s_instance = new AchievementManager();
	            }
	            return s_instance;
			}
		}
		
		void IncreaseAchievementProgress(CommonDefine.AchievementType type){
			IncreaseAchievementProgress(type, 1);
		}
		
		/// <summary>
		/// Adds to every in-progress record of this type and caps at the target: count 8, target
		/// 10, add 5 gives 10. Types with no record in progress are ignored.
		/// </summary>
		void IncreaseAchievementProgress(CommonDefine.AchievementType type, int count){
			foreach(AchievementInfo info in m_dictCheckInfo.Values){
				if(info.achievementType == type){
					info.count += count;
					// 목표치 이상 넘어가지 않도록
					if(info.count > info.targetCount){
						info.count = info.targetCount;
					}
				}
			}
		}
		
		/// <summary>
		/// Overwrites the count with an absolute total instead of adding to it: Strike(25) with
		/// target 20 stores 20, and a smaller total lowers the count.
		/// </summary>
		void UpdateAchievementProgress(CommonDefine.AchievementType type, int count){
			foreach(AchievementInfo info in m_dictCheckInfo.Values){
				if(info.achievementType == type){
					if(count != info.count){
						info.count = count;
						// 목표치 이상 넘어가지 않도록
						if(info.count > info.targetCount){
							info.count = info.targetCount;
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Returns true when no in-progress record has this type, which includes the case where the
		/// map has not been loaded.
		/// </summary>
		bool IsAllClear(CommonDefine.AchievementType type){
			foreach(AchievementInfo info in m_dictCheckInfo.Values){
				if(info.achievementType == type){
					return false;
				}
			}
			return true;
		}
		
		// 로그아웃시 호출될 함수
		public void Logout(){
			// Clearing both flags keeps IsLogin false until both lists are loaded again; the
			// opponent data is not touched.
			m_isLoadCompleteAchievementList = false;
			m_isLoadProgressAchievementList = false;
			m_listClearInfo.Clear();
			m_dictCheckInfo.Clear();
		}
		
		// 업적 완료 목록 로딩
		public void LoadCompleteAchievementList(int[] listId){
			m_listClearInfo.Clear();
			
			// A null list leaves the clear list empty and the flag unset, so IsLogin stays false.
			if(listId == null) return;
			
			foreach(int id in listId){
				m_listClearInfo.Add(System.Convert.ToString(id));
			}
			
			m_isLoadCompleteAchievementList = true;
		}
		
		// 업적 진행 목록 로딩
		public void LoadProgressAchievementList(int[] listId, int[] listProgress){
			m_dictCheckInfo.Clear();
			
			// A null or length-mismatched input leaves the map empty and the flag unset.
			if(listId == null || listProgress == null) return;
			if(listId.Length != listProgress.Length) return;
			
			for(int i = 0; i < listId.Length; ++i){
				string id = System.Convert.ToString(listId[i]);
				// AchievementInfoManager.Load must have run first; IDs it does not know are
				// skipped.
				AchievementInfo info = AchievementInfoManager.Instance.GetAchievement(id);
				if(info != null){
					// This writes the server's progress into the shared record object.
					info.count = listProgress[i];
					m_dictCheckInfo.Add(id, info);
				}
			}
			
			m_isLoadProgressAchievementList = true;
		}
		
		/// <summary>
		/// Called at the end of AchievementInfoManager's load. A reload creates new records, and
		/// this copies their title and description into the older objects still held here.
		/// </summary>
		public void RefreshProgressAchievementList(){
			if(null == m_dictCheckInfo) return;
			
			foreach(KeyValuePair<string, AchievementInfo> kvp in m_dictCheckInfo){
				AchievementInfo tempInfo = AchievementInfoManager.Instance.GetAchievement(kvp.Key);
				if(null != tempInfo) {
					m_dictCheckInfo[kvp.Key].title			= tempInfo.title;
					m_dictCheckInfo[kvp.Key].description	= tempInfo.description;
				}
			}
		}
		
		public void ClearAchievement(int id){
			// 이미 깬 것이면 나간다
			string sid = System.Convert.ToString(id);
			// IDs are kept as strings, so the int is converted before the lookup.
			if(m_listClearInfo.Contains(sid)){
				return;
			}
			
			if(IsLogin){
				// 진행 중이던 거라면
				AchievementInfo info = null;
				// An ID that is not in progress is ignored, even when logged in.
				if(m_dictCheckInfo.TryGetValue(sid, out info)){
					// 업적 완료를 표시하고
					AchievementUI.Instance.Play(info);
					
					// The count is set to the target so progress displays show the record as full.
					info.count = info.targetCount;
					
					// 완료된 업적 정보 추가
					m_listClearInfo.Insert(0,sid);
					
					// 진행 중인 업적 목록에서 제거
					m_dictCheckInfo.Remove(sid);
					
					AnalyticsManager.Instance.ClearAchievement(sid);
					// Only the Ball reward type is granted in this method.
					if(info.rewardType == CommonDefine.RewardCostType.Ball)
						EquipmentManager.Instance.AddBall( info.rewardItemId );
				}
			}
		}
		
		// 스트라이크
		public void Strike(int strikeCount){
			UpdateAchievementProgress(CommonDefine.AchievementType.Strike, strikeCount);
		}
		// 스페어
		public void Spare(int spareCount){
			UpdateAchievementProgress(CommonDefine.AchievementType.Spare, spareCount);
		}
		// 겹스트라이크
		public void StrikeCombo(int combo){
			UpdateAchievementProgress(CommonDefine.AchievementType.StrikeStreak, combo);
		}
		// 점수
		public void Score(int score){
			UpdateAchievementProgress(CommonDefine.AchievementType.Score, score);
		}
		// 경기 끝
		public void EndGame(bool isWin, int winCount, int winStreak){
			// A win overwrites the running totals, while a loss adds one to Defeat.
			if(isWin){
				UpdateAchievementProgress(CommonDefine.AchievementType.Win, winCount);
				UpdateAchievementProgress(CommonDefine.AchievementType.WinStreak, winStreak);
			}
			else{
				IncreaseAchievementProgress(CommonDefine.AchievementType.Defeat);
			}
		}
		// 거터볼
		public void Gutter(){
			IncreaseAchievementProgress(CommonDefine.AchievementType.Gutter);
		}
		
		// 보유칩
		public void TotalWinning(int chip){
			UpdateAchievementProgress(CommonDefine.AchievementType.TotalWinning, chip);
		}
		
		// 쓰러뜨린 핀 개수
		public void FalledPin(int count){
			IncreaseAchievementProgress(CommonDefine.AchievementType.FallenPin, count);
		}
		
		// 캐릭터 구매
		public void PurchaseChar(int count){
		}
		// 공 구매
		public void PurchaseBall(int count){
			IncreaseAchievementProgress(CommonDefine.AchievementType.OwnedBall, count);
		}
		// 아이템 사용
		public void UseCSItem(){
			IncreaseAchievementProgress(CommonDefine.AchievementType.UseCSItem);
		}
		
		// 스테이지 도달
		public void PlayAtStage(int stageId){
			int achievementType = 0;
			// Stage IDs outside 1 to 10 count toward stage 1.
			switch(stageId) {
			case 1:
				achievementType = (int)CommonDefine.AchievementType.PlayAtStage1;
				break;
			case 2:
				achievementType = (int)CommonDefine.AchievementType.PlayAtStage2;
				break;
			case 3:
				achievementType = (int)CommonDefine.AchievementType.PlayAtStage3;
				break;
			case 4:
				achievementType = (int)CommonDefine.AchievementType.PlayAtStage4;
				break;
			case 5:
				achievementType = (int)CommonDefine.AchievementType.PlayAtStage5;
				break;
			case 6:
				achievementType = (int)CommonDefine.AchievementType.PlayAtStage6;
				break;
			case 7:
				achievementType = (int)CommonDefine.AchievementType.PlayAtStage7;
				break;
			case 8:
				achievementType = (int)CommonDefine.AchievementType.PlayAtStage8;
				break;
			case 9:
				achievementType = (int)CommonDefine.AchievementType.PlayAtStage9;
				break;
			case 10:
				achievementType = (int)CommonDefine.AchievementType.PlayAtStage10;
				break;
			default:
				achievementType = (int)CommonDefine.AchievementType.PlayAtStage1;
				break;
			}
			
			IncreaseAchievementProgress((CommonDefine.AchievementType)achievementType);
		}
		
		// 레벨업
		public void LevelUp(int level){
			UpdateAchievementProgress(CommonDefine.AchievementType.LevelUp, level);
		}

        // 플레이 시간
        public void SetPlayTime(int time_hour) {
            UpdateAchievementProgress(CommonDefine.AchievementType.PlayTime, time_hour);
        }
		
		// 빅윈 슬롯
		public void SM_BigWin(){
			IncreaseAchievementProgress(CommonDefine.AchievementType.SM_BigWin);
		}
		// 메가윈 슬롯
		public void SM_MegaWin(){
			IncreaseAchievementProgress(CommonDefine.AchievementType.SM_MegaWin);
		}
		// 재대결
		public void Rematch(){
			IncreaseAchievementProgress(CommonDefine.AchievementType.Rematch);
		}
		
		// 친구대전
		public void PlayWithFriend(){
			IncreaseAchievementProgress(CommonDefine.AchievementType.PlayWithFriend);
		}
		// 친구대전 승리
		public void PlayWithFriend_Win(){
			IncreaseAchievementProgress(CommonDefine.AchievementType.PlayWithFriend_Win);
		}
		
		// 직접 업적 진행을 통보해줄때 사용하는 함수
		public void NotifyAchievement(CommonDefine.AchievementType type){
			// The server notification is skipped when nothing of this type is in progress;
			// otherwise the server is notified first and the local count then rises by one.
			if(IsAllClear(type)){
				return;
			}
			
			SelroTo.Instance.NotifyAchievement(type);
			IncreaseAchievementProgress(type);
		}
		
		/// <summary>
		/// A cleared ID returns its definition's target, an in-progress ID returns its count, and
		/// any other ID returns 0.
		/// </summary>
		public int GetCurrentProgress(string id) {
			if (IsClear(id)) {
				return AchievementInfoManager.Instance.GetAchievement(id).targetCount;
			}
			
			AchievementInfo info = null;
			if (m_dictCheckInfo.TryGetValue(id, out info)) {
				return info.count;			
			}
			return 0;
		}
		
		
		public bool IsLogin{
			get {
				return m_isLoadCompleteAchievementList && m_isLoadProgressAchievementList;
			}
		}
		
		public int ClearCount {
			get {
				return m_listClearInfo.Count;
			}
		}
		
		public int OpponentClearCount{
			get {
				return m_opponentClearCount;
			}
		}
		
		public bool IsClear(string id) {
			return m_listClearInfo.Contains(id);
		}
		
		/// <summary>
		/// The count is stored as given, but only the first five IDs are kept; e.g. count 12 with 8
		/// IDs stores 12 and five IDs.
		/// </summary>
		public void SetOpponentClearInfo(int count, List<int> list){
			m_opponentClearCount = count;
			m_listOpponentClearInfo.Clear();
			
			for(int i = 0; i < list.Count && i < 5; ++i){
				m_listOpponentClearInfo.Add( System.Convert.ToString(list[i]) );
			}
		}
		
		/// <summary>
		/// Returns up to the five newest clears; an ID unknown to AchievementInfoManager yields a
		/// null element.
		/// </summary>
		public AchievementInfo[] GetLatestCompleteInfo(){
			List<AchievementInfo> listIDs	= new List<AchievementInfo>();
			for(int i = 0; i < 5 && i < m_listClearInfo.Count; ++i){
				listIDs.Add(AchievementInfoManager.Instance.GetAchievement(m_listClearInfo[i]));
			}
			return listIDs.ToArray();
		}
		
		/// <summary>
		/// Returns the opponent's stored IDs in order as records, under the same null rule as
		/// GetLatestCompleteInfo.
		/// </summary>
		public AchievementInfo[] GetOpponentLatestCompleteInfo(){
			List<AchievementInfo> listIDs	= new List<AchievementInfo>();
			for(int i = 0; i < 5 && i < m_listOpponentClearInfo.Count; ++i){
				listIDs.Add(AchievementInfoManager.Instance.GetAchievement(m_listOpponentClearInfo[i]));
			}
			return listIDs.ToArray();
		}
    }
}
