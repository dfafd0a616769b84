/*
 * Credits screen where each press spawns a particle burst at the touch point and plays a sound.
 */
using UnityEngine;

public class PanelCredits : UIPopupPanel
{
    public Camera uiCamera { get { return PrefabManager.Instance.UI2DCamera; } }

    public ParticleSystem touchParticle;

    public AudioClip touchAudioClip;

    protected override void OnIn(bool isFirstCall)
    {
        if (isFirstCall)
        {
            // Set once so the effect only plays when touched. Clear on every opening removes
            // particles left over from the previous one.
            touchParticle.playOnAwake = false;
        }
        touchParticle.Clear();
    }

    protected override void OnUpdate()
    {
        if (InputHelper.IsPressed)
        {
            // The touch position is turned into a world point through the UI camera so the effect
            // appears under the finger.
            Vector3 pos = uiCamera.ScreenToWorldPoint(InputHelper.TouchPos);
            touchParticle.transform.position = pos;
            touchParticle.Play();

            AudioManager.Instance.PlayAudioClip(touchAudioClip, AudioType.Effect);
        }
    }
}
