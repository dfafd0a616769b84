/*
 * Chooses and plays the ball's sound effects through the shared AudioManager from the tagged
 * trigger volumes the ball enters and leaves. Update keeps the ball's last position and its
 * displacement over the last frame, and PlayPinAudio uses both to estimate speed and how many pin
 * audio areas lie ahead. The rolling clip starts on entering the "bottom" area and stops on
 * leaving it or when forward speed falls below 1.5. Hurdle sounds are picked by the type of the
 * HurdleBase found among the hurdle's parents.
 */
using UnityEngine;

public class BowlingBallAudio : MonoBehaviourObject
{
    public const float pinSphearDistance = 10f;
    public const float pinSphearRadius = 0.3f;

    /// <summary>
    /// One pin impact sound and the conditions for it: every bound is inclusive, and each entry
    /// whose ranges hold plays, so overlapping entries sound together.
    /// </summary>
    [System.Serializable]
    public class PinAudioClip
    {
        public AudioClip audioClip;
        public int minPinCount;
        public int maxPinCount;
        public float minSpeed;
        /// <summary>
        /// Compared against the displacement-per-delta speed computed in PlayPinAudio.
        /// </summary>
        public float maxSpeed = 1000f;
        /// <summary>
        /// When set, a matching entry may also add one random clip from pinGoodAudioClips, with
        /// chance goodAudioPercent.
        /// </summary>
        public bool isGoodAudio;
    }

    public AudioClip ballAudioClip;
    public AudioClip dropAudioClip;
    public AudioClip ballAmbienceAudioClip;
    public PinAudioClip[] pinAudioClips;
    public AudioClip[] pinGoodAudioClips;
    public AudioClip gutterAudioClip;
    public AudioClip noPinAudioClip;

    public AudioClip hurdleJumpAudioClip;
    public AudioClip hurdleTriangleAudioClip;
    public AudioClip hurdleCylinderAudioClip;
    public AudioClip hurdleHammerAudioClip;
    public AudioClip hurdleMetalDoorAudioClip;
    public AudioClip hurdleJump2AudioClip;
    public BowlingBall bowlingBall;
    public float goodAudioPercent = 1f;

    private Vector3 m_lastPosition;
    private Vector3 m_lastDirection;

	/// <summary>
	/// Forward motion is along negative z, so -velocity.z is the forward speed; the rolling clip is
	/// cut once it drops below 1.5 while z-velocity is still nonzero.
	/// </summary>
	private void Update() {
        if(AudioManager.Instance.IsPlaying(ballAudioClip))
        {
            if (_rigidbody.velocity.z != 0f)
            {
                if (-_rigidbody.velocity.z < 1.5f)
                {
                    AudioManager.Instance.StopAudioClip(ballAudioClip);
                }
            }
        }

        // Displacement over the last frame, later used both as the ray direction and as the
        // distance that gives speed.
        m_lastDirection = _position - m_lastPosition;
        m_lastPosition = _position;
	}

    private void OnTriggerEnter(Collider other)
    {
        if(other.CompareTag("bottom"))
        {
            AudioManager.Instance.PlayAudioClip(ballAudioClip, AudioType.Effect);
            AudioManager.Instance.PlayAudioClip(dropAudioClip, AudioType.Effect);
            AudioManager.Instance.PlayAudioClip(ballAmbienceAudioClip, AudioType.Effect);
        }

        if(other.CompareTag("pinarea"))
        {
            PlayPinAudio();
        }

        if(other.CompareTag("gutter"))
        {
            AudioManager.Instance.PlayAudioClip(gutterAudioClip, AudioType.Effect);
        }

        if(other.CompareTag("hurdle"))
        {
            HurdleBase hurdle = Utility.FindInParents<HurdleBase>(other.gameObject);
            if(hurdle != null)
            {
                AudioClip clip = null;
                switch(hurdle.hurdleType)
                {
                    case CommonDefine.HurdleType.Jump:
                        clip = hurdleJumpAudioClip;
                        break;
                    case CommonDefine.HurdleType.Triangle:
                        clip = hurdleTriangleAudioClip;
                        break;
                    case CommonDefine.HurdleType.Cylinder:
                        clip = hurdleCylinderAudioClip;
                        break;
                    case CommonDefine.HurdleType.Hammer:
                        clip = hurdleHammerAudioClip;
                        break;
                    case CommonDefine.HurdleType.MetalDoor:
                        clip = hurdleMetalDoorAudioClip;
                        break;
                    case CommonDefine.HurdleType.Jump2:
                        clip = hurdleJump2AudioClip;
                        break;
                }
                AudioManager.Instance.PlayAudioClip(clip, AudioType.Effect);
            }
        }
    }

    private void OnTriggerExit(Collider other)
    {
        if(other.CompareTag("bottom"))
        {
            AudioManager.Instance.StopAudioClip(ballAudioClip);
        }

        // Leaving the pin area without the ball having hit a pin plays the miss sound.
        if(other.CompareTag("pinarea") && bowlingBall.IsCollisionPin == false)
        {
            AudioManager.Instance.PlayAudioClip(noPinAudioClip, AudioType.Effect);
        }
    }

    private void PlayPinAudio()
    {
        // Only one pin impact sound at a time: if any configured pin clip is still playing,
        // nothing new starts.
        foreach(PinAudioClip clip in pinAudioClips)
        {
            if(AudioManager.Instance.IsPlaying(clip.audioClip) == true)
            {
                return;
            }
        }

        // The ray starts at the previous frame's position and points along last frame's motion;
        // every hit tagged "pinaudioarea" counts as one pin ahead.
        RaycastHit[] hits = Physics.RaycastAll(m_lastPosition, m_lastDirection);
        int pinCount = 0;

        foreach(RaycastHit hit in hits)
        {
            if (hit.collider.CompareTag("pinaudioarea"))
            {
                pinCount++;
            }
        }

        // Example: a displacement of 0.2 units with an update delta of 0.02 gives a speed of 10.
        float speed = Vector3.Distance(m_lastDirection, Vector3.zero) / TimeHelper.updateDeltaTime;

        if(pinCount == 0)return;

        foreach(PinAudioClip clip in pinAudioClips)
        {
            if(clip.minPinCount <= pinCount && pinCount <= clip.maxPinCount &&
                clip.minSpeed <= speed && speed <= clip.maxSpeed)
            {
                AudioManager.Instance.PlayAudioClip(clip.audioClip, AudioType.Effect);
                // Random.Range(0f, 1f) can return 1, so the default goodAudioPercent of 1 always
                // passes; 0.3 passes about 30% of the time.
                if(clip.isGoodAudio == true && Random.Range(0f, 1f) <= goodAudioPercent)
                {
                    // The integer Random.Range excludes its upper bound, so the index stays within
                    // the array.
                    AudioManager.Instance.PlayAudioClip(pinGoodAudioClips[Random.Range(0, pinGoodAudioClips.Length)], AudioType.Effect);
                }
            }
        }
    }
}
