/*
 * Spins a ball model in LateUpdate while rolling, about the horizontal axis perpendicular to the
 * last frame's movement. The rate starts at defaultRotateSpeed degrees per second when Roll is
 * called and grows by 1.2 times the elapsed seconds, so after 5 s it spins 7 times as fast.
 */
using UnityEngine;

public class BowlingBallAsset : MonoBehaviourObject
{
    private bool m_isRoll;

    private Vector3 m_lastPosition;

    public float defaultRotateSpeed = 360.0f;
    private float m_rotateSpeed = 1.0f;
    private float m_rotateSpeedVariable = 1.2f;

    void LateUpdate()
    {
        if (this.m_isRoll)
            this.UpdateRoll();

        // The position is recorded even when stopped, so the first rolling frame has a valid
        // movement delta.
        this.m_lastPosition = this._position;
    }

    private void UpdateRoll()
    {
        Vector3 deltaMove = this._position - this.m_lastPosition;

        this.m_rotateSpeed += Time.deltaTime * this.m_rotateSpeedVariable;

        float rotateSpeed = this.m_rotateSpeed * this.defaultRotateSpeed * TimeHelper.updateDeltaTime;

        Vector3 axis = Vector3.Cross(Vector3.up, deltaMove);

        this._transform.Rotate(axis, rotateSpeed, Space.World);
    }

    public void SetRollSpeed(float speed)
    {
        this.m_rotateSpeed = speed;
    }

    public void Roll()
    {
        this.m_rotateSpeed = 1.0f;
        this.m_isRoll = true;
    }

    public void Stop()
    {
        this.m_isRoll = false;
    }
}
