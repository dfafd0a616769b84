/*
 * Base hurdle component whose Play calls an overridable hook that does nothing here.
 */
using UnityEngine;
using static CommonDefine;

public class HurdleBase : MonoBehaviourObject
{
    /// <summary>
    /// Starts as Invalid until it is set on the component.
    /// </summary>
    public CommonDefine.HurdleType hurdleType = CommonDefine.HurdleType.Invalid;

    public void Play()
    {
       OnPlay();
    }

    protected virtual void OnPlay()
    {
       
    }
}
