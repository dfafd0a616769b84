/*
 * Splits one game record between two player views by the sign of isWin: positive marks the local
 * player as the winner, negative the rival, and zero shows both as a draw.
 */
using UnityEngine;

public class PanelPopupMyProfileLastGameRecordSlot : MonoBehaviour 
{
	public PanelPopupMyProfileLastGameRecordSlotPlayer myPlayer;
	public PanelPopupMyProfileLastGameRecordSlotPlayer rivalPlayer;

	public void Play(AccountStatisticsManager.LatestGameInfo info)
	{
		myPlayer.Play(true, info.isWin > 0, info.isWin == 0,
		              AccountManager.Instance.IsFacebookLogin, AccountManager.Instance.FacebookID, AccountManager.Instance.Name);
		rivalPlayer.Play(false, info.isWin < 0, info.isWin == 0,
		                 info.isFacebookLogin, info.facebookId, info.name);
	}
}
