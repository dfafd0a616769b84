/*
 * Shows the tutorial panel only for a new installer with fewer than two games played, and hides it
 * otherwise.
 */
using UnityEngine;

public class PanelMainMenuTutorial : MonoBehaviourObject
{
	public void Play()
	{
		if (AccountManager.Instance.IsNewInstaller && AccountManager.Instance.AllGamePlayCount < 2)
		{
			SetActive(true);
		}
		else
		{
			Stop();
		}
	}

	public void Stop()
	{
		SetActive(false);
	}
}
