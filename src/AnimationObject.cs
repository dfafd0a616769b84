/*
 * Restarts a set of Animation components and can deactivate its object once none of them is still
 * playing. PlayAnimation fills the set from children the first time it runs, activates the object
 * if needed, and then stops and replays each animation. Update polls IsPlaying every frame to do
 * the deactivation.
 */
using UnityEngine;

public class AnimationObject : MonoBehaviourObject
{
	public bool deactiveWhenAnimationEnd = false;
	
	public Animation[] animationObjects;
	
	private bool m_isInitAnimation = false;
	
	void Update()
	{
		if(deactiveWhenAnimationEnd && animationObjects != null && !IsPlaying)
			SetActive(false);
	}
	
	public void PlayAnimation()
	{
		if(m_isInitAnimation == false)
			InitAnimation();
		
		if(animationObjects != null)
		{
			if(!_activeSelf)
				SetActive(true);
			
			foreach(Animation animation in animationObjects)
			{
				// Stop comes before Play so that an animation already running starts again from
				// its beginning.
				animation.Stop();
				animation.Play();
			}
		}
	}
	
	private void InitAnimation()
	{
		// Only an empty or unassigned list is filled from children; a list assigned in the
		// Inspector is kept as it is.
		if(animationObjects == null || animationObjects.Length == 0)
			animationObjects = GetComponentsInChildren<Animation>();
		
		m_isInitAnimation = true;
	}
	
	private bool IsPlaying
	{
		get
		{
			foreach(Animation animation in animationObjects)
			{
				// Null entries are skipped, so a list holding only nulls counts as not playing.
				if(animation == null)
					continue;
				if(animation.isPlaying == true)
					return true;
			}
			
			return false;
		}
	}
}
