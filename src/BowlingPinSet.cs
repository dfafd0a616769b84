/*
 * Holds the pins of one rack layout; BowlingPins enables one set at a time.
 */
using UnityEngine;


public class BowlingPinSet : MonoBehaviourObject
{
	public BowlingPin[] bowlingPins;

}
