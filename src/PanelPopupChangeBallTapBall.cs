/*
 * Fills a grid with ball slots for one shop category given by eType, built from the shop's ball
 * product list. Products are skipped when they are hidden and not owned, or when they do not fit
 * the category. Slots are cloned from a template and named by viewId so the sorted grid orders
 * them. The whole list is rebuilt on enable if the language, equipped ball or owned ball count
 * changed since the last build. While active, those changes only refresh slot states.
 */
using UnityEngine;
using MelmeRen;

public class PanelPopupChangeBallTapBall : MonoBehaviourObject
{
    public PanelShopChangeBallMain.Tap eType;
    public UIGrid uiGrid;
    public GameObject originalObject;
    
    /// <summary>
    /// The last seen equipped ball, owned count and language. They decide when to rebuild the slots
    /// or only refresh them.
    /// </summary>
    int m_lastBallId = 0;
    int m_lastBallCount = 0;
    string m_lastLangage = string.Empty;

    System.Collections.Generic.List<PanelPopupChangeBallSlot> m_listBallSlots = new System.Collections.Generic.List<PanelPopupChangeBallSlot>();


    void Start()
    {
        originalObject.SetActive(false);
        m_lastBallId = EquipmentManager.Instance.CurrentBallId;
        m_lastBallCount = EquipmentManager.Instance.BallCount;
    }

    /// <summary>
    /// Unity runs OnEnable before Start on the first activation, so the first check compares
    /// against the fields' initial values.
    /// </summary>
    void OnEnable()
    {
        var currentBallId = EquipmentManager.Instance.CurrentBallId;
        var ballCount = EquipmentManager.Instance.BallCount;
        if (m_lastLangage != Localization.instance.currentLanguage || currentBallId != m_lastBallId || m_lastBallCount != ballCount)
        {
            ClearSlots();
			MakeShopBallSlot();
			m_lastLangage = Localization.instance.currentLanguage;
            m_lastBallId = currentBallId;
            m_lastBallCount = ballCount;
        }
    }

    /// <summary>
    /// The cached values are updated every frame, so each change triggers a single refresh. A
    /// language change is not handled here and is only picked up at the next enable.
    /// </summary>
    void Update()
    {
        var currentBallId = EquipmentManager.Instance.CurrentBallId;
        var ballCount = EquipmentManager.Instance.BallCount;
        if (currentBallId != m_lastBallId || m_lastBallCount != ballCount)
        {
            foreach (var slot in m_listBallSlots)
            {
                slot.UpdateState();
            }
        }
        m_lastBallId = currentBallId;
        m_lastBallCount = ballCount;
    }

    void ClearSlots()
    {
        foreach (var slot in m_listBallSlots)
        {
            DestroyImmediate(slot.gameObject);
        }
        m_listBallSlots.Clear();
    }

    void MakeShopBallSlot()
    {
        ClearSlots();

        BallShopProductInfo[] arrBallShopProductInfo = ShopInfoManager.Instance.GetBallProductInfo();

        foreach (BallShopProductInfo info in arrBallShopProductInfo)
        {
            // Products with displayType 0 appear only when already owned. After that, Standard
            // keeps displayType 1 with chip cost, Premium keeps displayType 1 with cash cost,
            // Special keeps spin-type products and Owned keeps owned balls. Any other tab value
            // keeps everything that passed the first check.
            if (info.displayType == 0 && EquipmentManager.Instance.IsMyBall(info.ballId) == false)
            {
                continue;
            }

            if (eType == PanelShopChangeBallMain.Tap.Standard)
            {
                if (info.displayType != 1 || info.buyCostType != CommonDefine.CostType.Chip)
                {
                    continue;
                }
            }
            else if (eType == PanelShopChangeBallMain.Tap.Premium)
            {
                if (info.displayType != 1 || info.buyCostType != CommonDefine.CostType.Cash)
                {
                    continue;
                }
            }
            else if (eType == PanelShopChangeBallMain.Tap.Special)
            {
                if (info.displayType != (int)ShopBallUIType.Display_Spin)
                {
                    continue;
                }
            }
            else if (eType == PanelShopChangeBallMain.Tap.Owned)
            {
                if (EquipmentManager.Instance.IsMyBall(info.ballId) == false)
                {
                    continue;
                }
            }

            GameObject go = MakeSlot(info);
            Utility.SetParentSaveChildLocalTranform(uiGrid.transform, go.transform);
        }

        uiGrid.sorted = true;
        uiGrid.Reposition();
    }

    /// <summary>
    /// Play runs before SetActive(true), so any OnEnable triggered by the activation already sees
    /// the product. Names such as "042" for viewId 42 set the order in the sorted grid.
    /// </summary>
    GameObject MakeSlot(BallShopProductInfo info)
    {
        GameObject go = GameObject.Instantiate(originalObject) as GameObject;
        PanelPopupChangeBallSlot slot = go.GetComponent<PanelPopupChangeBallSlot>();
        slot.Play(info);
        m_listBallSlots.Add(slot);
        go.name = string.Format("{0:000}", info.viewId);
        go.SetActive(true);
        return go;
    }
}
