/*
 * Shows panelCI on entering the phase, unless it is already active.
 */
using UnityEngine;

public class PhaseCI : PhaseBase
{
	public PanelCI panelCI;
	
	protected override void OnInit()
	{

	}
	
	protected override void OnEnter()
	{
		if (panelCI._activeSelf == false)
		{
			UIPopupPanelManager.Play(panelCI);
		}
	}

	protected override void OnLeave()
	{

	}
}
