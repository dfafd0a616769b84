using UnityEngine;
using System.Collections;

/*!
 * @brief 애니메이션 오브젝트의 애니메이션을 순서대로 재생
 */

[AddComponentMenu("GALNEVEX/UTIL/Animation Queue")]
public class AnimationQueue : MonoBehaviour
{
    public Animation animationObject;
    public string[] animations;
    public bool PlayAutomatically = true;

    void Awake()
    {
        if (animationObject == null)
        {
            // Falls back to this object's own Animation when none is assigned.
            animationObject = this.animation;
        }
    }


    void OnEnable()
    {
        if (PlayAutomatically)
        {
            Play();
        }
    }

    /// <summary>
    /// 차례대로 애니메이션 플레이
    /// 첫 애니메이션만 Play이고, 이어지는 애니메이션은 PlayQueued로 부름
    /// ref) http://unity3d.com/support/documentation/ScriptReference/Animation.PlayQueued.html
    /// </summary>
    public void Play()
    {
	    // An empty list plays nothing; a null animations array would throw here.
	    if (animationObject != null && animations.Length > 0)
	    {
		    // Play replaces what is running, and PlayQueued then appends the rest in order, so
		    // with [A, B, C] the order is A, B, C.
		    animationObject.Play(animations[0]);
		    for (int i = 1; i < animations.Length ;i++)
		    {
			    animationObject.PlayQueued(animations[i]);
		    }
	    }
    }
}
