/*
 * Runs a player-search popup. While the text field has focus, it is polled each frame to turn the
 * search button on or off. A submit or a button click sends one search request to the server
 * through SelroTo. While a request is pending, the grid holds a single "now searching" slot. The
 * server reply, delivered to SearchPlayerAck, replaces that slot with one slot per found player,
 * or with a no-result slot. Every slot created is tracked in m_listSlot, so ClearSlot can destroy
 * them together when the popup opens, when it closes, or when a new search starts.
 */
using MelmeRen;
using System.Collections.Generic;
using UnityEngine;

public class PanelPopupSearchNew : UIPopupPanel
{
    public UIInput inputSearch = null;
    public GameObject btnSearch = null;
    public GameObject btnSearchDisable = null;
    public GameObject searchUserOriginalSlot = null;
    public GameObject nowSearchingSlot = null;
    public GameObject noResultSlot = null;
    public UIGrid searchUseruiGrid = null;

    /// <summary>
    /// Last text the update loop evaluated. It lets OnUpdate skip the CanSearch check on frames
    /// where the text has not changed.
    /// </summary>
    private string m_prevCheckText = null;
    /// <summary>
    /// Last text actually sent as a request. Search refuses to resend the same text until OnIn
    /// resets this to empty.
    /// </summary>
    private string m_prevSearchText = null;

    private string m_addUserName = null;
    
    private List<GameObject> m_listSlot = new List<GameObject>();


    private void Awake()
    {
        UIEventListener.Get(btnSearch).onClick = OnClickFunction;
        
        // The three slot objects are templates that are only cloned, so they stay hidden. The
        // search button starts disabled because the field starts empty.
        searchUserOriginalSlot.SetActive(false);
        nowSearchingSlot.SetActive(false);
        noResultSlot.SetActive(false);
        btnSearchDisable.SetActive(true);
        btnSearch.SetActive(false);
        
        // The reply handler is assigned with = rather than added, so this panel becomes the
        // receiver of search replies when it wakes.
        SelroTo.Instance.SearchPlayerAck = SearchPlayerAck;
        
        inputSearch.onSubmit += OnInputSearchSubmit;
    }

    #region OnClick

    private void OnClickFunction(GameObject go)
    {
        if (btnSearch == go)
        {
            Search();
        }
    }
	
	#endregion

    private void OnInputSearchSubmit(string inputString)
    {
        Search();
    }

    private void SearchPlayerAck(List<CSearchPlayerInfo> searchPlayers)
    {
        ClearSlot();
        
        // An empty reply still produces one visible row, the no-result slot, so the grid is not
        // left blank after a search.
        if (searchPlayers.Count == 0)
        {
            MakeNoResultSlot();
        }
        else
        {
            foreach (CSearchPlayerInfo info in searchPlayers)
            {
                MakeSlot(info);
            }
        }
        
        searchUseruiGrid.sorted = true;
        searchUseruiGrid.Reposition();
    }
    
    protected override void OnIn(bool isFirstCall)
    {
        inputSearch.text = m_prevSearchText = m_prevCheckText = string.Empty;
        ClearSlot();
    }
    
    protected override void OnOut()
    {
        ClearSlot();
    }

    protected override void OnUpdate()
    {
        // Button state is re-evaluated only while the field has focus and its text differs from
        // the last checked value.
        if (!inputSearch.selected)
        {
            return;
        }

        if (m_prevCheckText == inputSearch.text)
        {
            return;
        }
        
        m_prevCheckText = inputSearch.text;

        bool curActiveSearchButton = btnSearch.activeSelf;
        bool bCanSearch = CanSearch(m_prevCheckText);
        // Objects are toggled only when the result flips, which keeps the enabled and disabled
        // buttons mutually exclusive.
        if (curActiveSearchButton != bCanSearch)
        {
            btnSearch.SetActive(bCanSearch);
            btnSearchDisable.SetActive(!bCanSearch);
        }
    }

    private void ClearSlot()
    {
        foreach (GameObject obj in m_listSlot)
        {
            // DestroyImmediate removes the children now rather than at frame end, so a Reposition
            // later in the same frame lays out only the new slots.
            DestroyImmediate(obj);
        }
        
        m_listSlot.Clear();
    }
    
    private void MakeSlot(CSearchPlayerInfo info)
    {
        GameObject obj = (GameObject)Instantiate(searchUserOriginalSlot);
        obj.SetActive(true);
        
        PanelPopupSearchNewPlayerSlot slot = obj.GetComponent<PanelPopupSearchNewPlayerSlot>();
        
        Utility.SetParentSaveChildLocalTranform(searchUseruiGrid.transform, obj.transform);
        slot.Play(info, this);
        
        m_listSlot.Add(obj);
    }

    private void MakeNowSearchingSlot()
    {
        GameObject obj = (GameObject)Instantiate(nowSearchingSlot);
        obj.SetActive(true);
        
        Utility.SetParentSaveChildLocalTranform(searchUseruiGrid.transform, obj.transform);
        
        m_listSlot.Add(obj);
    }
    
    private void MakeNoResultSlot()
    {
        GameObject obj = (GameObject)Instantiate(noResultSlot);
        obj.SetActive(true);
        
        Utility.SetParentSaveChildLocalTranform(searchUseruiGrid.transform, obj.transform);
        
        m_listSlot.Add(obj);
    }
    
    private void Search()
    {
        string inputValue = inputSearch.text;
        
        if (m_prevSearchText == inputValue)
        {
            return;
        }
        
        if (!CanSearch(inputValue))
        {
            return;
        }
        
        m_prevSearchText = inputValue;
        
        // The pending row replaces the old results before the request goes out. SearchPlayerAck
        // clears it again when the answer arrives.
        ClearSlot();
        MakeNowSearchingSlot();
        SelroTo.Instance.ReqeuestSearchPlayer(inputValue);
    }
    
    /// <summary>
    /// All-digit text is accepted only at exactly nine characters, and any other text needs at
    /// least two. For example, "123456789" passes, "12345" fails, "ab" and "12a" pass, and "a"
    /// fails. An empty string counts as all digits with length zero, so it fails.
    /// </summary>
    private bool CanSearch(string curText)
    {
        bool bNumber = true;
        
        foreach (char c in curText)
        {
            if (false == char.IsDigit(c))
            {
                bNumber = false;
                break;
            }
        }
        
        if (true == bNumber)
        {
            if (9 == curText.Length)
            {
                return true;
            }
        }
        else
        {
            if (1 < curText.Length)
            {
                return true;
            }
        }
        
        return false;
    }
    
    #region accessor
    
    /// <summary>
    /// Set by a player slot to the name of the user it just sent a friend invite to.
    /// </summary>
    public string AddUserName
    {
        get { return m_addUserName; }
        set { m_addUserName = value; }
    }
    
    #endregion
}
