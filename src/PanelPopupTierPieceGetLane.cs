/*
 * Plays the piece-won animation for a lane set. Play fills the name, spec and icon and sets each
 * slot's lock sprite from the collected flags. For the won slot, it starts the move and blink
 * animations and registers OnBGDisappear with that slot's animation-event relay. A coroutine then
 * waits for the blink to finish and calls the end delegate, which PanelPopupTierPieceGet uses to
 * reveal its buttons.
 */
using UnityEngine;
using System.Collections;

public class PanelPopupTierPieceGetLane : MonoBehaviourObject
{
    public UILabel labelSetName;
    public UILabel labelSpec;
    public UITexture texLane;

    public GameObject[] spriteUnlockObjs;
    public GameObject[] blinkAnimObjs;

    public Animation animMove;

    public delegate void VoidDelegate();

    private VoidDelegate m_animationEndDelegate;
    private Animation m_blinkAnimation;
    private int m_slot;
    private bool m_isUnlockNewSlot;

    public void Play(CollectEquipmentInfo info, int slot, VoidDelegate animationEndDelegate)
    {
        m_animationEndDelegate = animationEndDelegate;
        m_slot = slot;
        // Read once per Play. When true, the won slot keeps its lock sprite until OnBGDisappear
        // hides it; otherwise the lock is hidden from the start.
        m_isUnlockNewSlot = EquipmentManager.Instance.IsUnlockNewSlot;

        labelSetName.text = info.Name;
        labelSpec.text = Localization.instance.Get("PanelPopupTierPieceGet_Spec", info.Description);
        texLane.mainTexture = DownloadAssetManager.Instance.GetAsset<Texture>("Lane", AssetBundleDefine.LaneFullIconAssetBundleName(info.assetId));

        for (int i = 0; i < info.arrCollectPiece.Length; i++)
        {
            if (i == slot)
            {
                spriteUnlockObjs[i].SetActive(m_isUnlockNewSlot);
                blinkAnimObjs[i].SetActive(true);
                PanelPopupTierPieceGetAnimationEvent animEvent = blinkAnimObjs[i].GetComponent<PanelPopupTierPieceGetAnimationEvent>();
                if (animEvent != null)
                {
                    animEvent.SetBGDisappearDelegate(OnBGDisappear);
                }

                // The move clip name uses the one-based slot, so slot 0 plays "Lanes_Piece1".
                animMove.Play("Lanes_Piece" + (slot + 1));

                m_blinkAnimation = blinkAnimObjs[i].animation;
                // Stopping first makes a repeated Play restart the blink from its beginning.
                if (m_blinkAnimation.isPlaying == true)
                {
                    m_blinkAnimation.Stop();
                }
                m_blinkAnimation.Play();
            }
            else
            {
                spriteUnlockObjs[i].SetActive((info.arrCollectPiece[i] == 1) == false);
                blinkAnimObjs[i].SetActive(false);
            }
        }

        StartCoroutine(CheckAnimation());
    }

    private IEnumerator CheckAnimation()
    {
        // The blink is checked only after 0.3 s, then polled each frame until it stops, before the
        // end delegate runs.
        yield return new WaitForSeconds(0.3f);

        while (m_blinkAnimation == null)
            yield return null;

        while(m_blinkAnimation.isPlaying == true)
        {
            yield return null;
        }

        if (m_animationEndDelegate != null)
        {
            m_animationEndDelegate.Invoke();
        }        
    }

    private void OnBGDisappear()
    {
        if (m_isUnlockNewSlot == true)
        {
            spriteUnlockObjs[m_slot].SetActive(false);
        }
    }
}
