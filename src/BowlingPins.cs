/*
 * Manages the pin racks. SetPinSet activates one BowlingPinSet and resets its pins. Counting,
 * state and reset then work on that active set only.
 */
using UnityEngine;


public class BowlingPins : MonoBehaviour
{
	public BowlingNetworkObjects bowlingNetworkObjects;
	public BowlingPinSet[] bowlingPinSet;

	private int m_iTotalPinCount;
	private int m_iFallPinCount;

	private BowlingPin[] m_bowlingPins;

	public void SetPin(int pinId)
	{
		// Numbering runs across all sets, so two sets of ten get 1 to 20. BowlingPinAssetManager
		// clamps numbers past its table.
		int pinNumber = 1;
		foreach (BowlingPinSet pinSet in bowlingPinSet)
		{
			foreach (BowlingPin bowlingPin in pinSet.bowlingPins)
			{
				bowlingPin.SetPin(pinId, pinNumber);
				pinNumber++;
			}
		}
	}

	public void SetPinSet(int pinSetID)
	{
		// pinSetID must be in range, or m_bowlingPins is never assigned for a first call.
		for (int i = 0, count = bowlingPinSet.Length; i < count; i++)
		{
			if (i == pinSetID)
			{
				bowlingPinSet[i].SetActive(true);
				m_bowlingPins = bowlingPinSet[i].bowlingPins;
			}
			else
			{
				bowlingPinSet[i].SetActive(false);
			}
		}

		foreach (BowlingPin t in m_bowlingPins)
		{
			t.Reset();
		}
		m_iTotalPinCount = m_bowlingPins.Length;
	}

	public void UnloadPinAsset()
	{
		foreach (BowlingPinSet t in bowlingPinSet)
		{
			foreach (BowlingPin t1 in t.bowlingPins)
			{
				t1.UnloadPinAsset();
			}
		}
	}

	/// <summary>
	/// A round reset, or every active pin down, resets the whole rack. Otherwise fallen pins are
	/// removed. Example: with 7 of 10 down, those 7 are stopped and the 3 standing pins are reset
	/// in place.
	/// </summary>
	public void Reset(bool resetRound)
	{
		bool isAllFalled = true;
		if (!resetRound)
		{
			foreach (BowlingPin t in m_bowlingPins)
			{
				if (t.IsEnable && !t.IsFall)
				{
					isAllFalled = false;
					break;
				}
			}
		}

		foreach (BowlingPin t in m_bowlingPins)
		{
			if (!isAllFalled && t.IsFall)
			{
				t.Stop();
			}
			else
			{
				t.Reset();
			}
		}
	}

	public void UpdatePins()
	{
		// Must run before FallCount or IsStrike are read, since both use this stored count.
		m_iFallPinCount = 0;
		foreach (BowlingPin t in m_bowlingPins)
		{
			if (t.IsEnable)
			{
				if (t.IsFall)
				{
					m_iFallPinCount++;
				}
			}
		}
	}


	public int CurrentNoFallCount
	{
		get
		{
			int count = 0;
			foreach (BowlingPin t in m_bowlingPins)
			{
				if (t.IsEnable)
				{
					if (!t.IsFall)
					{
						count++;
					}
				}
			}
			return count;
		}
	}

	public int TotalCount
	{
		get
		{
			return m_iTotalPinCount;
		}
	}

	public int FallCount
	{
		get
		{
			return m_iFallPinCount;
		}
	}

	public bool IsStrike
	{
		get
		{
			// Compares against every pin in the set, so a strike needs all pins active and fallen
			// as of the last UpdatePins.
			return m_iFallPinCount == m_iTotalPinCount;
		}
	}

	public bool[] PinState
	{
		get
		{
			// True means standing, in the set's array order, whether the pin is active or not.
			bool[] pinState = new bool[m_bowlingPins.Length];
			for (int i = 0; i < m_bowlingPins.Length; i++)
			{
				pinState[i] = !m_bowlingPins[i].IsFall;
			}
			return pinState;
		}
		set
		{
			for (int i = 0; i < value.Length; i++)
			{
				m_bowlingPins[i].IsFall = !value[i];
			}
		}
	}
}
