/*
 * Login character-select popup with no behaviour beyond what UIPopupPanel provides.
 */
using UnityEngine;
using DefineNetworkProtocol;

public class PanelLoginCharacterSelect : UIPopupPanel 
{

	public PanelLoginCharacterSelect()
	{
	}
}
