/*
 * Shows up to three friend panels on a map node and lets only one node at a time open its friend
 * list. SetFriend clones the m_tfOrgFriend template under each slot and fills the profile from
 * FriendManager. It makes the node's own collider clickable only when more than one friend is
 * listed. Clicking a node closes whichever node was open, records itself in the shared static,
 * plays the open animation and enables the panel buttons; CloseFriendList reverses each of these
 * steps.
 */
using System;
using System.Collections.Generic;
using MelmeRen;

public class SingleFriends : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// This field is shared by all instances and holds the node whose list is open, or null.
    /// </summary>
    static SingleFriends m_OpenedSingleFriends = null;
    List<PanelSingleFriendIfno> m_ListSingleFriendIfno = new List<PanelSingleFriendIfno>();

    public UnityEngine.Transform m_tfOrgFriend;
    public UnityEngine.Transform[] m_tfFriendPos = new UnityEngine.Transform[3] { null, null, null };

    void Awake()
    {
        UIEventListener.Get(gameObject).onClick = OnClickOpenFriendList;
    }

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }

    public void SetFriend(List<CNetWeeklyChallengeFriendState> info)
    {
        m_ListSingleFriendIfno.Clear();

        int iCount = info.Count;
        // The count is capped at the three slots in m_tfFriendPos, so five friends yield panels
        // for the first three only.
        if (iCount > 3)
        {
            iCount = 3;
        }
        for (int i = 0; i < iCount; ++i)
        {
            UnityEngine.GameObject obj = InstantiatePanel(m_tfOrgFriend, m_tfFriendPos[i]);
            if (null != obj)
            {
                PanelSingleFriendIfno panelSingleFriendIfno = obj.GetComponent<PanelSingleFriendIfno>();
                if (null != panelSingleFriendIfno)
                {
                    // A friend that FriendManager does not know still gets a panel, but the panel
                    // is hidden and still kept in the list, so SetFriendListBtn toggles it too.
                    FriendInfo fInfo = FriendManager.Instance.GetFriendInfo(info[i].strUID);
                    if (fInfo != null)
                    {
                        obj.SetActive(true);
                        panelSingleFriendIfno.SetProfile(fInfo.facebookId);
                    }
                    else
                    {
                        obj.SetActive(false);
                    }
                    m_ListSingleFriendIfno.Add(panelSingleFriendIfno);
                }
                else
                {
                    obj.SetActive(false);
                }
            }
        }

        SetFriendListBtn(false);
        // With one friend or none, the node stays unclickable; with two or three it can be
        // clicked.
        SetMainBtn((iCount > 1) ? true : false);
    }

    private UnityEngine.GameObject InstantiatePanel(UnityEngine.Transform tfOrg, UnityEngine.Transform parent)
    {
        UnityEngine.GameObject retObj = null;

        retObj = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(tfOrg.gameObject);
        if (null != retObj)
        {
            // Parenting the clone first and then zeroing its local position and resetting its
            // scale places it exactly at its slot.
            retObj.transform.parent = parent;
            retObj.transform.localPosition = UnityEngine.Vector3.zero;
            retObj.transform.localScale = UnityEngine.Vector3.one;
        }
        return retObj;
    }

    private void OnClickOpenFriendList(UnityEngine.GameObject obj)
    {
        // Closing first lets a click on a second node shut the one already open. Clicking the same
        // node closes it and then reopens it.
        CloseFriendList();
        m_OpenedSingleFriends = this;

        animation.Play("SingleMapFriendOpen");
        SetMainBtn(false);
        SetFriendListBtn(true);
    }

    private void CloseAnimation()
    {
        animation.Play("SingleMapFriendClose");
    }

    public void SetMainBtn(bool bOn)
    {
        UnityEngine.BoxCollider box = gameObject.GetComponent<UnityEngine.BoxCollider>();
        box.enabled = bOn;
    }

    public void SetFriendListBtn(bool bOn)
    {
        int iCount = m_ListSingleFriendIfno.Count;
        for (int i = 0; i < iCount; ++i)
        {
            m_ListSingleFriendIfno[i].SetBtnOnOff(bOn);
        }
    }

    static public void CloseFriendList()
    {
        if (null != m_OpenedSingleFriends)
        {
            m_OpenedSingleFriends.CloseAnimation();
            m_OpenedSingleFriends.SetMainBtn(true);
            m_OpenedSingleFriends.SetFriendListBtn(false);
            m_OpenedSingleFriends = null;
        }
    }
}
