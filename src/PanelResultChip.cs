/*
 * Lights the chip effect for the stake tier of the game just finished, on the winner's side. The
 * tier is the first entry of chipEffectValues that is at least the entry chip. chipEffectsMe and
 * chipEffectsRival must be at least as long as chipEffectValues.
 */
using UnityEngine;

public class PanelResultChip : MonoBehaviour
{
	public int[] chipEffectValues;
	public GameObject[] chipEffectsMe;
	public GameObject[] chipEffectsRival;

	public void Play()
	{
		int count = chipEffectValues.Length;
		bool isSet = false;
		bool isLastWin = BowlingGameSystem.Instance.IsLastWin;
		bool isLastDraw = BowlingGameSystem.Instance.IsLastDraw;
		long entryChip = BowlingGameSystem.Instance.CurrentGameEntryChip;
		for (int i = 0; i < count; i++)
		{
			// For example, values {100, 1000, 10000} and an entry of 500 pick index 1. If no value
			// is large enough, every effect stays off.
			if (isSet == false && chipEffectValues[i] >= entryChip)
			{
				// On a draw both sides light up; otherwise only the winner's side does.
				chipEffectsMe[i].SetActive(isLastWin || isLastDraw);
				chipEffectsRival[i].SetActive(!isLastWin || isLastDraw);
				isSet = true;
			}
			else
			{
				chipEffectsMe[i].SetActive(false);
				chipEffectsRival[i].SetActive(false);
			}
		}
	}
}
