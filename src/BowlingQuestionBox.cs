/*
 * Places a question box for one QuestionBoxInfo at the hurdle set's box position, or at a default
 * position, and fires it when the ball enters its trigger. A hit plays a sound, passes the stored
 * info to QuestionBoxManager, bursts the particle at the box and hides the box.
 */
using UnityEngine;

public class BowlingQuestionBox : MonoBehaviourObject
{
	public AudioClip playItemAudioClip;
	public ParticleSystem boxPriticle;

	private QuestionBoxInfo m_questionBoxInfo;

	public void Play(QuestionBoxInfo info)
	{
		m_questionBoxInfo = info;

		HurdleSet ns = HurdleSetManager.Instance.GetQuestionBoxHurdleSet();

		if (ns != null) {
			_position = ns.GetQuestionBoxPosition ();
		} else {
			_position = BowlingDefine.default_questionbox_position;
		}

		boxPriticle.Stop ();

		SetActive(true);
	}
	
	public void Stop()
	{
		SetActive(false);
	}

	void OnTriggerEnter(Collider other)
	{
		// Only colliders tagged "ball" trigger the item, and the box hides itself afterwards.
		if(other.CompareTag("ball")) {
			AudioManager.Instance.PlayAudioClip( playItemAudioClip, AudioType.Effect );
			QuestionBoxManager.Instance.PlayQuestionBoxItem( m_questionBoxInfo );
			boxPriticle.transform.position = this._position;
			boxPriticle.Stop();
			boxPriticle.Play();

			Stop();
		}
	}
}
