/*
 * Keeps five independent groups of particle systems, and each PlayN method starts only its own
 * group, so separate animation events can trigger separate effects.
 */
using UnityEngine;

/*!
 * @brief 애니메이션 시 이벤트 프레임에서 파티클 재생
 */

[AddComponentMenu("GALNEVEX/UTIL/Animation Event Particle")]
public class AnimationEventParticle : MonoBehaviour
{
	/// <summary>
	/// These arrays are assigned in the Inspector, and each PlayN method reads only the array with
	/// the same number.
	/// </summary>
	public ParticleSystem[] particle1;
	public ParticleSystem[] particle2;
	public ParticleSystem[] particle3;
	public ParticleSystem[] particle4;
	public ParticleSystem[] particle5;

    /// <summary>
    /// An unassigned array is skipped; otherwise ParticleSystem.Play is called on each element in
    /// array order.
    /// </summary>
    public void Play1()
    {
        if (particle1 == null)
            return;

        foreach (ParticleSystem effect in particle1)
        {
            effect.Play();
        }
    }

    public void Play2()
    {
        if (particle2 == null)
            return;

        foreach (ParticleSystem effect in particle2)
        {
            effect.Play();
        }
    }

    public void Play3()
    {
        if (particle3 == null)
            return;

        foreach (ParticleSystem effect in particle3)
        {
            effect.Play();
        }
    }

    public void Play4()
    {
        if (particle4 == null)
            return;

        foreach (ParticleSystem effect in particle4)
        {
            effect.Play();
        }
    }

    public void Play5()
    {
        if (particle5 == null)
            return;

        foreach (ParticleSystem effect in particle5)
        {
            effect.Play();
        }
    }
}
