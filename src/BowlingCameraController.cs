/*
 * Trigger volume that starts the camera following when a "ball"-tagged collider enters it and ends
 * following with the end clip when it leaves.
 */
using UnityEngine;

public class BowlingCameraController : MonoBehaviour
{
    public BowlingCamera bowlingCamera  { get { return PrefabManager.Instance.bowlingCamera; } }
    private void OnTriggerEnter(Collider other)
    {
        if(other.CompareTag("ball"))
        {
            bowlingCamera.StartFollowBall();
        }
    }

    //볼이 감지영역을 벗어남
    private void OnTriggerExit(Collider other)
    {
        if(other.CompareTag("ball"))
        {
            bowlingCamera.StopFollowBall();
        }
    }
}
