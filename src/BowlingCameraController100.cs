/*
 * Trigger volume that starts the camera following when a "ball"-tagged collider enters and, on
 * exit, stops the camera in place without an end clip.
 */
using UnityEngine;

public class BowlingCameraController100 : MonoBehaviour {


    public BowlingCamera bowlingCamera { get { return PrefabManager.Instance.bowlingCamera; } }
    private void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("ball")) {
            bowlingCamera.StartFollowBall();
        }
    }

    //볼이 감지영역을 벗어남
    private void OnTriggerExit(Collider other)
    {
        if (other.CompareTag("ball")) {
            bowlingCamera.StopFollowEndBall();
        }
    }
}
