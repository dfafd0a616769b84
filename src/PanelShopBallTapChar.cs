/*
 * Holds a slot template, a grid and a shared static flag.
 */
using UnityEngine;

using static CommonDefine;

public class PanelShopBallTapChar : MonoBehaviourObject 
{
	public GameObject originalObject;
	public UIGrid uiGrid;

    public static bool _bIsUpdateTime = false;
	
	
}
