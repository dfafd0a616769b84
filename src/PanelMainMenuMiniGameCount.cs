/*
 * Shows a badge with the number of available mini-game plays: the slot-machine and roulette counts
 * are summed and passed through CommonDefine.MaxBageView. Update recomputes the value every frame
 * and redraws only when it changes.
 */
using UnityEngine;

public class PanelMainMenuMiniGameCount : MonoBehaviourObject 
{
    public GameObject countObject;
    public UILabel labelCount;
	
	/// <summary>
	/// The count last drawn; Update compares against it before redrawing.
	/// </summary>
	private int m_count = 0;


    public bool isSlotMachineCheck = true;
    public bool isRouletteCheck = true;
    public bool isHighLowCheck = true;

    void OnEnable()
    {
        Play(GetMiniGameMaxCount());
		SetActive(false);
    }

    void Update()
    {
        int maxCount = GetMiniGameMaxCount();

        if (m_count != maxCount)
        {
            Play(maxCount);
        }
    }

    void Play(int count)
    {
        m_count = count;
        // A count of zero hides the badge object, but the label text is still updated.
        countObject.SetActive(m_count > 0 ? true : false);
        labelCount.text = m_count.ToString();
    }

    int GetMiniGameMaxCount()
    {
        int maxCount = 0;
        int slotMachineCount = AccountManager.Instance.MinigamePlayPossibleCount;
        int rouletteCount = AccountManager.Instance.MinigameRoulettePossibleCount;
        maxCount = slotMachineCount + rouletteCount;
        maxCount = CommonDefine.MaxBageView(maxCount);

        return maxCount;
    }
}
