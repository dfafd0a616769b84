/*
 * Quits the application quitDelayTime (0.2 s) after Start, leaving time for frames to render
 * first.
 */
using UnityEngine;
using System.Collections;

public class Quit : MonoBehaviour {

	public const float quitDelayTime = .2f;

	// Use this for initialization
	void Start () {
        StartCoroutine(WaitRenderAndQuit());
    }

    private IEnumerator WaitRenderAndQuit() {
        yield return new WaitForSeconds(quitDelayTime);
        Application.Quit();
    }
}
