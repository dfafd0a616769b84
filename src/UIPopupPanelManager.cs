/*
 * Singleton that stacks popup panels in numbered levels under the UI camera's anchors. Init builds
 * popupMaxLevel parent objects for each anchor side, stepped along z, plus touch-blocking
 * colliders and a black backdrop. State for the current level lives in three per-level collections
 * indexed by m_iCurrentLevel: the panel on screen, a queue of waiting panel sets, and the panels
 * shown at that level. Play queues a panel at the current level, and PlayPopup first raises the
 * level and takes focus from the panels below. LateUpdate shows the next queued set when the
 * current panel finishes; when the queue is empty it drops a level and refocuses the panels
 * beneath. Play calls index these collections, so Init must have built them first.
 */
using UnityEngine;
using System.Collections.Generic;

public class UIPopupPanelManager : MonoBehaviour
{
    private static UIPopupPanelManager m_instance = null;
    /// <summary>
    /// Set in Awake; the static accessors below dereference it without checks, so they need an
    /// instance that has already awakened.
    /// </summary>
    public static UIPopupPanelManager Instance
    {
        get { return m_instance; }
    }

    /// <summary>
    /// Number of stacked levels per anchor side; LevelUp clamps at popupMaxLevel - 1.
    /// </summary>
    public int popupMaxLevel = 16;
    /// <summary>
    /// Local z step between levels; with -270, level 0 sits at z 0, level 1 at -270 and level 2 at
    /// -540.
    /// </summary>
    public float oneLevelZDepth = -270.0f;
    /// <summary>
    /// Local z of the automatic touch blocker; the user blocker and the black backdrop sit 1000
    /// further, at -1950 with the defaults.
    /// </summary>
    public float touchDefenceZ = -950.0f;
    /// <summary>
    /// Added to the local z of each anchor that receives level parents.
    /// </summary>
    public float anchorZ = 1000.0f;
    private bool m_isAwake = false;
    /// <summary>
    /// Index into the per-level collections; it stays between 0 and popupMaxLevel - 1.
    /// </summary>
    private int m_iCurrentLevel = 0;
    /// <summary>
    /// Blocks touches while the current panel animates and is toggled every LateUpdate.
    /// </summary>
    private GameObject m_inputDefence;
    /// <summary>
    /// Blocker that is opened and closed on request through OpenTouchDefence and CloseTouchDefence.
    /// </summary>
    private GameObject m_UserInputDefence;
    private GameObject m_BlackBack;
    private UserTouchDefence m_UserTouchDefence;

    /// <summary>
    /// One request: a main panel, optional sub-panels shown with it, and whether it enters with the
    /// reversed out animation.
    /// </summary>
    private class UIPopupPanelSet
    {
        public UIPopupPanel mainPanel;
        public UIPopupPanel[] subPanels;
        public bool isBack;
    }

    /// <summary>
    /// Per-level state, appended in MakePopupParents once per level for each anchor side and read
    /// at m_iCurrentLevel: the panel on screen, the waiting sets, and every panel shown at that
    /// level.
    /// </summary>
    private List<UIPopupPanel> m_currentPopup = new List<UIPopupPanel>();
    private List<Queue<UIPopupPanelSet>> m_listPopup = new List<Queue<UIPopupPanelSet>>();
    private List<LinkedList<UIPopupPanel>> m_listLevelPopups = new List<LinkedList<UIPopupPanel>>();
    /// <summary>
    /// For each anchor side, its level parent objects in level order.
    /// </summary>
    private Dictionary<UIAnchor.Side, List<GameObject>> m_dictParentList = new Dictionary<UIAnchor.Side, List<GameObject>>();

    private void Awake()
    {
        m_instance = this;
    }

    /// <summary>
    /// Builds the parents once; later calls do nothing.
    /// </summary>
    public void Init()
    {
        if (m_isAwake == false)
        {
            MakePopupParents();
            m_isAwake = true;
        }
    }

	/// <summary>
	/// True when idle: at level 0 with no panel on screen and nothing queued.
	/// </summary>
	private bool _IsProcessed
	{
		get
		{
			return m_iCurrentLevel == 0
			       && CurrentPopupPanel == null
			       && PopupQueue.Count == 0;
		}
	}

    /// <summary>
    /// 터치를 막는 InputDefence를 켜고, 입력한 시간이 지나면 자동으로 닫는다.
    /// </summary>
    public void OpenTouchDefence(float fAutoDelayTime = 0f)
    {
        m_UserInputDefence.SetActive(true);

        // A positive delay schedules an automatic close and restarts any timer already running;
        // with zero, the blocker stays up until CloseTouchDefence is called.
        if (0f < fAutoDelayTime)
        {
            if (IsInvoking("InvokeCloseTouchDefence") == true)
            {
                CancelInvoke("InvokeCloseTouchDefence");
            }

            // Invoke and CancelInvoke find the method by this name, so renaming
            // InvokeCloseTouchDefence breaks the timer.
            Invoke("InvokeCloseTouchDefence", fAutoDelayTime);
        }
    }

    /// <summary>
    /// Invoke가 실행하는 함수
    /// </summary>
    private void InvokeCloseTouchDefence()
    {
        CloseTouchDefence();
    }

    /// <summary>
    /// 터치 방어 처리
    /// </summary>
    public void CloseTouchDefence()
    {
        // Cancels a pending timed close so that it cannot fire after a later OpenTouchDefence
        // without a delay.
        if (IsInvoking("InvokeCloseTouchDefence") == true)
        {
            CancelInvoke("InvokeCloseTouchDefence");
        }

        m_UserInputDefence.SetActive(false);

        if (m_BlackBack != null)
        {
            SetBlackBack(false);
            m_UserTouchDefence.SetDefaultColor();
        }
    }

    /// <summary>
    /// 블랙 스크린 처리.
    /// </summary>
    public void SetBlackBack(bool bSW)
    {
        if (null != m_BlackBack)
        {
            m_BlackBack.SetActive(bSW);
            if (false == bSW)
            {
                m_UserTouchDefence.SetDefaultColor();
            }
        }
    }

    /// <summary>
    /// 블랙 스크린과 터치 방어를 동시에 켜는 기능
    /// </summary>
    public void SetInputDefenceBlackBack(bool bSW, float fAutoDelayTime = 0f)
    {
        OpenTouchDefence(fAutoDelayTime);
        SetBlackBack(bSW);

        m_UserTouchDefence.SetRewardCenterVideo();
    }

    /// <summary>
    /// These static accessors go through Instance and fail before Awake has run;
    /// IsActiveInputDefence also needs Init to have created the blocker.
    /// </summary>
    public static int CurrentLevel
    {
        get { return UIPopupPanelManager.Instance.m_iCurrentLevel; }
    }

    public static bool IsActiveInputDefence
    {
        get { return UIPopupPanelManager.Instance.m_inputDefence.activeSelf; }
    }

	public static bool IsProcessed
	{
		get { return UIPopupPanelManager.Instance._IsProcessed;}
	}

	public static UIPopupPanel CurrentMainPopupPanel
	{
		get { return UIPopupPanelManager.Instance.CurrentPopupPanel; }
	}

    private void LateUpdate()
    {
        UpdateCurrentLevel();
    }

    /// <summary>
    /// Advances the current level once per frame, after all Update calls. A panel counts as
    /// finished when it is inactive or was sent out with isFirstOut, so the next queued set can
    /// enter while a first-out panel is still animating. With nothing queued the level drops;
    /// LevelDown clamps at 0, so at level 0 this refocuses the level-0 panels on every idle frame.
    /// </summary>
    private void UpdateCurrentLevel()
    {
        // Stays empty until Init has built the levels, and also when no UI camera was found.
        if (m_listPopup.Count > 0)
        {
            if (CurrentPopupPanel != null)
            {
                if (CurrentPopupPanel.IsFirstOut || !CurrentPopupPanel._activeSelf)
                {
                    CurrentPopupPanel = null;
                }
            }

            if (CurrentPopupPanel == null)
            {
                if (PopupQueue.Count > 0)
                {
                    PopupPanelIn(PopupQueue.Dequeue());
                }
                else
                {
                    LevelDown();
                }
            }

            // The automatic blocker is up only while the current panel's in or out animation is
            // playing.
            m_inputDefence.SetActive(CurrentPopupPanel != null && CurrentPopupPanel.IsInOrOutAnimationPlaying);
        }
    }

    private void MakePopupParents()
    {
        Object[] objs = FindObjectsOfType(typeof(UICamera));
        Transform uiCamera = null;
        foreach (Object obj in objs)
        {
            UICamera camera = (UICamera) obj;
			Camera temp = camera.GetComponent<Camera> ();
			// The first UICamera whose Camera is orthographic and on the GUI layer becomes the
			// root; without one, no levels are built.
			if(temp.isOrthoGraphic && temp.gameObject.layer == LayerMask.NameToLayer("GUI"))
			{
				uiCamera = camera.transform;
				break;
			}
        }

		if (uiCamera == null) 
		{
            //No UI;
			return;
		}

        Dictionary<UIAnchor.Side, Transform> anchors = new Dictionary<UIAnchor.Side, Transform>();
        for (int i = 0, count = uiCamera.childCount; i < count; i++)
        {
            Transform childObj = uiCamera.GetChild(i);
            UIAnchor anchor = childObj.GetComponent<UIAnchor>();
            if (anchor == null)
            {
                continue;
            }

            // Only the first child anchor for each side gets levels, and that anchor is moved by
            // anchorZ along its local z.
            if (m_dictParentList.ContainsKey(anchor.side) == false)
            {
                m_dictParentList.Add(anchor.side, new List<GameObject>());
                anchors.Add(anchor.side, childObj);

                Vector3 localPosition = anchor.transform.localPosition;
                localPosition.z += anchorZ;
                anchor.transform.localPosition = localPosition;
            }
        }

        // With no anchors under the camera, the Center levels hang directly from the camera.
        if (m_dictParentList.Count == 0)
        {
            m_dictParentList.Add(UIAnchor.Side.Center, new List<GameObject>());
            anchors.Add(UIAnchor.Side.Center, uiCamera.transform);
        }

        foreach (KeyValuePair<UIAnchor.Side, List<GameObject>> modal in m_dictParentList)
        {
            Vector3 localPosition = Vector3.zero;

            for (int i = 0; i < this.popupMaxLevel; i++)
            {
                GameObject obj = new GameObject(i.ToString());
                obj.transform.parent = anchors[modal.Key];
                obj.transform.localPosition = localPosition;
                obj.transform.localScale = Vector3.one;
                obj.layer = uiCamera.gameObject.layer;

                // Center levels above 0 get a screen-wide collider placed halfway back toward the
                // previous level, so touches cannot reach the panels below. With -270, the
                // collider centre is at local z 135.
                if (i > 0 && modal.Key == UIAnchor.Side.Center)
                {
                    BoxCollider boxCollider = obj.AddComponent<BoxCollider>();
                    boxCollider.center = new Vector3(0, 0, -this.oneLevelZDepth * 0.5f);
                    boxCollider.size = new Vector3(2000, 2000, 0.1f);
                }

                localPosition.z += this.oneLevelZDepth;

                // Only level 0 starts active; SetParentActive turns higher levels on as the stack
                // grows.
                obj.SetActive(i == 0);
                modal.Value.Add(obj);

                m_currentPopup.Add(null);
                m_listLevelPopups.Add(new LinkedList<UIPopupPanel>());
                m_listPopup.Add(new Queue<UIPopupPanelSet>());
            }

            // The blockers and the black backdrop are created once, under the Center anchor only.
            if (modal.Key == UIAnchor.Side.Center)
            {
                // Example with the defaults: this blocker sits at local z -950, between level 3 at
                // -810 and level 4 at -1080.
                m_inputDefence = new GameObject("TouchDefence");
                m_inputDefence.transform.parent = anchors[modal.Key];
                m_inputDefence.transform.localPosition = new Vector3(0, 0, this.touchDefenceZ);
                m_inputDefence.transform.localScale = Vector3.one;
                m_inputDefence.layer = uiCamera.gameObject.layer;

                BoxCollider boxCollider = m_inputDefence.AddComponent<BoxCollider>();
                boxCollider.size = new Vector3(2000, 2000, 0.1f);
                m_inputDefence.SetActive(false);

                m_UserInputDefence = new GameObject("UserTouchDefence");
                m_UserInputDefence.transform.parent = anchors[modal.Key];
                m_UserInputDefence.transform.localPosition = new Vector3(0, 0, (this.touchDefenceZ - 1000));
                m_UserInputDefence.transform.localScale = Vector3.one;
                m_UserInputDefence.layer = uiCamera.gameObject.layer;

                boxCollider = m_UserInputDefence.AddComponent<BoxCollider>();
                boxCollider.size = new Vector3(2000, 2000, 0.1f);

                //블랙백 1장.
                m_BlackBack = Utility.InstantiatePanel("UI/Common/Prefabs/UserTouchDefence",
                    anchors[modal.Key], new Vector3(0, 0, (this.touchDefenceZ - 1000)));

                m_BlackBack.transform.localScale = Vector3.one;

                m_UserTouchDefence = m_BlackBack.transform.GetComponent<UserTouchDefence>();
                m_UserTouchDefence.SetDefaultColor();
                m_BlackBack.SetActive(false);
            }
        }
    }

    /// <summary>
    /// A null main panel is ignored before the level changes. LevelUp runs before the set is built,
    /// so the set lands in the new level's slot and queue.
    /// </summary>
    private void PlayPopup(UIPopupPanel popupPanel, UIPopupPanel[] subPanels, bool isLevelUp)
    {
        if (popupPanel == null)
        {
            return;
        }

        if (isLevelUp)
        {
            LevelUp();
        }

        UIPopupPanelSet set = new UIPopupPanelSet();
        set.mainPanel = popupPanel;
        set.subPanels = subPanels;
        set.isBack = false;

        // Shows the set at once only when nothing is on screen or waiting at this level; otherwise
        // LateUpdate dequeues the sets in order.
        if (CurrentPopupPanel == null && PopupQueue.Count == 0)
        {
            PopupPanelIn(set);
        }
        else
        {
            PopupQueue.Enqueue(set);
        }
    }

    /// <summary>
    /// Same as PlayPopup without a level change, and the set enters with BackIn.
    /// </summary>
    private void PlayBackPopup(UIPopupPanel popupPanel, UIPopupPanel[] subPanels)
    {
        UIPopupPanelSet set = new UIPopupPanelSet();
        set.mainPanel = popupPanel;
        set.subPanels = subPanels;
        set.isBack = true;

        if (CurrentPopupPanel == null && PopupQueue.Count == 0)
        {
            PopupPanelIn(set);
        }
        else
        {
            PopupQueue.Enqueue(set);
        }
    }

    /// <summary>
    /// Records the main panel as current before its In call, reparents each panel under the current
    /// level, and lists each panel once among the level's panels. Sub-panels enter before the main
    /// panel.
    /// </summary>
    private void PopupPanelIn(UIPopupPanelSet panelSet)
    {
        CurrentPopupPanel = panelSet.mainPanel;
        SetPopupPanelParent(panelSet.mainPanel);

        if (CurrentLevelPopups.Contains(panelSet.mainPanel) == false)
        {
            CurrentLevelPopups.AddLast(panelSet.mainPanel);
        }

        if (panelSet.subPanels != null)
        {
            foreach (UIPopupPanel subPanel in panelSet.subPanels)
            {
                if (subPanel != null)
                {
                    SetPopupPanelParent(subPanel);

                    if (panelSet.isBack == false)
                    {
                        subPanel.In();
                    }
                    else
                    {
                        subPanel.BackIn();
                    }

                    if (CurrentLevelPopups.Contains(subPanel) == false)
                    {
                        CurrentLevelPopups.AddLast(subPanel);
                    }
                }
            }
        }

        if (panelSet.isBack == false)
        {
            panelSet.mainPanel.In();
        }
        else
        {
            panelSet.mainPanel.BackIn();
        }
    }

    /// <summary>
    /// Panels under a 3D camera keep their parent. Assigning a parent keeps the world transform, so
    /// the saved local position, scale and rotation are reapplied to keep the panel's layout
    /// relative to its new level parent.
    /// </summary>
    private void SetPopupPanelParent(UIPopupPanel uiPopupPanel)
    {
        if (uiPopupPanel.IsIn3DCamera)
        {
            return;
        }

        Transform transform = uiPopupPanel.transform;
        Vector3 lp = transform.localPosition;
        Vector3 ls = transform.localScale;
        Quaternion lr = transform.localRotation;
        transform.parent = GetParentTransform(uiPopupPanel.AnchorSide, m_iCurrentLevel);
        transform.localPosition = lp;
        transform.localScale = ls;
        transform.localRotation = lr;
    }

    /// <summary>
    /// Panels at the old level lose focus before the index moves, so Focus(false) reaches the level
    /// being covered. At the top, for example level 15 with popupMaxLevel 16, the level stays put
    /// and the new set queues beside the current one.
    /// </summary>
    private void LevelUp()
    {
        int level = Mathf.Min(this.popupMaxLevel - 1, m_iCurrentLevel + 1);

        if (m_iCurrentLevel != level)
        {
            SetParentActive(true, level);
        }

        Focus(false);

        m_iCurrentLevel = level;
    }

    /// <summary>
    /// Deactivates the level being left, then refocuses the panels of the level that is now on top.
    /// </summary>
    private void LevelDown()
    {
        int level = Mathf.Max(0, m_iCurrentLevel - 1);

        if (m_iCurrentLevel != level)
        {
            SetParentActive(false, m_iCurrentLevel);
        }

        m_iCurrentLevel = level;

        Focus(true);
    }

    private void Focus(bool isFocus)
    {
        // Null or inactive panels are collected and removed after the loop, because removing from
        // a LinkedList during foreach throws.
        List<UIPopupPanel> removeList = new List<UIPopupPanel>();
        foreach (UIPopupPanel panel in CurrentLevelPopups)
        {
            if (panel == null || !panel._activeSelf)
            {
                removeList.Add(panel);
            }
            else
            {
                if (isFocus)
                {
                    panel.Focus();
                }
                else
                {
                    panel.LostFocus();
                }
            }
        }
        foreach (UIPopupPanel panel in removeList)
        {
            CurrentLevelPopups.Remove(panel);
        }
    }

    /// <summary>
    /// Sides without levels fall back to the Center parents.
    /// </summary>
    private Transform GetParentTransform(UIAnchor.Side side, int level)
    {
        if (m_dictParentList.ContainsKey(side) == false)
        {
            side = UIAnchor.Side.Center;
        }

        return m_dictParentList[side][level].transform;
    }

    /// <summary>
    /// For each side, turns off every level above the given one, then sets that level itself.
    /// Example: moving from level 1 to 2 turns off levels 3 and up and turns level 2 on.
    /// </summary>
    private void SetParentActive(bool isActive, int level)
    {
        foreach (KeyValuePair<UIAnchor.Side, List<GameObject>> pair in m_dictParentList)
        {
            for (int i = 0; i < this.popupMaxLevel; i++)
            {
                if (level < i)
                {
                    pair.Value[i].SetActive(false);
                }
            }

            pair.Value[level].SetActive(isActive);
        }
    }

    /// <summary>
    /// Clears every queue, takes all tracked panels out without animation, then steps the level
    /// down to 0, turning each level parent off on the way. Focus is not restored here.
    /// </summary>
    private void CloseAllPopup()
    {
        foreach (Queue<UIPopupPanelSet> queue in m_listPopup)
        {
            queue.Clear();
        }

        foreach (LinkedList<UIPopupPanel> linkedList in m_listLevelPopups)
        {
            foreach (UIPopupPanel panel in linkedList)
            {
                panel.OutNow();
            }
            
            linkedList.Clear();
        }

        while (m_iCurrentLevel > 0)
        {
            int level = Mathf.Max(0, m_iCurrentLevel - 1);
            if (m_iCurrentLevel != level)
            {
                SetParentActive(false, m_iCurrentLevel);
            }
            m_iCurrentLevel = level;
        }
    }

    /// <summary>
    /// These three properties read the slot of the current level, so what they return changes
    /// whenever m_iCurrentLevel does.
    /// </summary>
    private UIPopupPanel CurrentPopupPanel
    {
        get { return m_currentPopup[m_iCurrentLevel]; }
        set { m_currentPopup[m_iCurrentLevel] = value; }
    }

    private LinkedList<UIPopupPanel> CurrentLevelPopups
    {
        get { return m_listLevelPopups[m_iCurrentLevel]; }
    }

    private Queue<UIPopupPanelSet> PopupQueue
    {
        get { return m_listPopup[m_iCurrentLevel]; }
    }

    /// <summary>
    /// Play and PlayBack queue at the current level; PlayPopup opens a new level first.
    /// </summary>
    public static void Play(UIPopupPanel popupPanel)
    {
        Instance.PlayPopup(popupPanel, null, false);
    }

    public static void Play(UIPopupPanel popupPanel, params UIPopupPanel[] subPanels)
    {
        Instance.PlayPopup(popupPanel, subPanels, false);
    }

    public static void PlayBack(UIPopupPanel popupPanel)
    {
        Instance.PlayBackPopup(popupPanel, null);
    }

    public static void PlayBack(UIPopupPanel popupPanel, UIPopupPanel[] subPanels)
    {
        Instance.PlayBackPopup(popupPanel, subPanels);
    }

    public static void PlayPopup(UIPopupPanel popupPanel)
    {
        Instance.PlayPopup(popupPanel, null, true);
    }

    public static void PlayPopup(UIPopupPanel popupPanel, params UIPopupPanel[] subPanels)
    {
        Instance.PlayPopup(popupPanel, subPanels, true);
    }

    public static void CloseAll()
    {
        Instance.CloseAllPopup();
    }
}
