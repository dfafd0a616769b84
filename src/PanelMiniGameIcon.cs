/*
 * Hides the minigame button at startup and, when it is clicked, switches the game mode to MiniGame
 * and moves the main menu into its minigame state.
 */
using UnityEngine;

public class PanelMiniGameIcon : UIPopupPanel
{
	public GameObject btnMinigame;

	// Use this for initialization
	void Awake ()
	{
		// The button is wired here, but it stays inactive until other code turns it on.
		UIEventListener.Get( btnMinigame ).onClick = OnClickFunction;
		btnMinigame.SetActive( false );
	}

	void OnEnable ()
	{
	}

	void OkCheckAge()
	{
		GameManager.Instance.ChangeGameMode( CommonDefine.GameMode.MiniGame );
		PhaseMainmenu.SetState( PhaseMainmenu.State.Minigame );
	}

	void OnClickFunction( GameObject go )
	{
		if( go == btnMinigame )
		{
			GameManager.Instance.ChangeGameMode( CommonDefine.GameMode.MiniGame );
			PhaseMainmenu.SetState( PhaseMainmenu.State.Minigame );
		}
	}
}
