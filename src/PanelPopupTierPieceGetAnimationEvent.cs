/*
 * Forwards its OnBGDisappear message, which Unity can deliver by name as an animation event, to
 * the single delegate registered through SetBGDisappearDelegate. With none set, it does nothing.
 */
using UnityEngine;

public class PanelPopupTierPieceGetAnimationEvent : MonoBehaviour
{
    public delegate void VoidDelegate();

    private VoidDelegate m_BGDisappearDelegate;

    public void SetBGDisappearDelegate(VoidDelegate _delegate)
    {
        m_BGDisappearDelegate = _delegate;
    }

    private void OnBGDisappear()
    {
        if(m_BGDisappearDelegate != null)
        {
            m_BGDisappearDelegate();
        }
    }
}
