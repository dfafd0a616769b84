/*
 * Declares an empty slot type on MonoBehaviourObject with no members of its own.
 */
using UnityEngine;

public class PanelBuyCharSlot : MonoBehaviourObject
{
	
}
