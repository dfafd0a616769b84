/*
 * Plays the listed particle systems delayTime seconds after a click: the click handler stores a
 * due time and Update fires once it is reached.
 */
using UnityEngine;

[AddComponentMenu("GALNEVEX/UTIL/NGUI Button Particle")]
public class NGUIButtonParticle : MonoBehaviour
{
	public ParticleSystem[] particles;
	public float delayTime;
	
	private float m_fPlayTime;
	
	void Start()
	{
		UIEventListener.Get(gameObject).onClick += Play;
	}
	void Update()
	{
		// Zero means nothing is pending; a click while one is pending moves the due time later.
		if(m_fPlayTime > 0)
		{
			if(TimeHelper.time >= m_fPlayTime)
			{
				PlayParticles();
				m_fPlayTime = 0;
			}
		}
	}
	
	void Play(GameObject go)
	{
		m_fPlayTime = TimeHelper.time + delayTime;
	}
	
	void PlayParticles()
	{
		if(particles != null)
		{
			foreach(ParticleSystem particle in particles)
			{
				particle.Play();
			}
		}
	}
}
