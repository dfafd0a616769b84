/*
 * Switches the lane between its normal gutters and one gutter-defence object picked at random.
 * While defence is on, the camera follow area's x scale is doubled. ReadyGame and PlayRound both
 * restore the normal gutters.
 */
using UnityEngine;

public class BowlingRail : MonoBehaviour
{
	public void ReadyGame()
	{		
		StopGutterDefence();
	}
	
	public void PlayRound()
	{
		StopGutterDefence();
	}
	
	public void PlayGutterDefence()
	{
		foreach( GameObject go in gutterObjects ) go.SetActive( false );
		// The int overload of Random.Range excludes the upper bound, so every index from 0 to
		// Length-1 can be picked.
		gutterDefence[ Random.Range(0, gutterDefence.Length) ].SetActive( true );
		cameraFollowArea.localScale = gutterDefenceFollowAreaScale;
	}

	public void StopGutterDefence()
	{
		foreach( GameObject go in gutterObjects ) go.SetActive( true );
		foreach( GameObject go in gutterDefence ) go.SetActive( false );
		cameraFollowArea.localScale = defaultFollowAreaScale;
	}

	public Vector3 GetHurdlePos(int nIndex)
	{
		// An index past the end falls back to the first entry; for example, index 5 with 3 entries
		// returns HurdlePos[0].
		if(HurdlePos.Length <= nIndex) {
			return HurdlePos[0].position;
		}
		
		return HurdlePos[nIndex].position;
	}
	
	public Transform[] HurdlePos;
	public GameObject[] gutterObjects;
	public GameObject[] gutterDefence;
	public Transform cameraFollowArea;
	Vector3 defaultFollowAreaScale = Vector3.one;
	Vector3 gutterDefenceFollowAreaScale = new Vector3( 2, 1, 1 );
}
