/*
 * Plays a sound effect through AudioManager when a collision's relative speed reaches
 * audioPlayMinimumForce and the other collider carries checktag, or anything collides while
 * checktag is empty.
 */
using UnityEngine;

public class CollisionAudio : MonoBehaviour
{
    public AudioClip audioClip;
    public float audioPlayMinimumForce = 10.0f;
    public string checktag = string.Empty;

	// Use this for initialization
	void Awake ()
    {
	
	}

    void OnCollisionEnter(Collision collision)
    {
        if ((checktag == string.Empty) || (collision.collider.CompareTag(checktag)))
        {
            if (Vector3.Distance(Vector3.zero, collision.relativeVelocity) >= audioPlayMinimumForce)
            {
                AudioManager.Instance.PlayAudioClip(audioClip, AudioType.Effect);
            } 
        }
    }
}
