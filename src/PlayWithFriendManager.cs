/*
 * Lazily created singleton, not a Unity component, that tracks one friend battle at a time.
 * Outgoing challenges use ReadyFriendBattle to record the opponent and PlayFriendBattle to set the
 * stage and a waiting deadline. Incoming requests arrive through NotifyReceiveFriendBattle,
 * registered by Init, and stay pending until accepted, refused, cancelled or expired.
 * PlayRecieveFriendBattle copies the pending request into the current opponent and stage.
 * ClearRecieveFriendBattle resets pending fields and closes the match panel.
 */
using UnityEngine;

public class PlayWithFriendManager
{
    /// <summary>
    /// True after an outgoing challenge, false after accepting an incoming one.
    /// </summary>
    bool m_isMyChallange = false;

    public class OpponentInfo
    {
        /// <summary>
        /// Copies every field, so the copy survives when the source reference is nulled by a clear.
        /// </summary>
        public OpponentInfo(OpponentInfo info)
        {
            uid = info.uid;
            pid = info.pid;
            name = info.name;
            facebookId = info.facebookId;
            countryCode = info.countryCode;
        }

        public OpponentInfo(string _uid, int _pid, string _name, string _facebookId, string _countryCode)
        {
            uid = _uid;
            pid = _pid;
            name = _name;
            facebookId = _facebookId;
            countryCode = _countryCode;
        }

        public string uid;
        public int pid;
        public string name;
        public string facebookId;
        public string countryCode;

        /// <summary>
        /// True when facebookId is neither null nor empty.
        /// </summary>
        public bool isFacebookLogin
        {
            get
            {
                return !string.IsNullOrEmpty(facebookId);
            }
        }
    }

    OpponentInfo m_currentOpponentInfo = null;
    int m_currentStageID = 0;

    bool m_isRecieved = false;
    OpponentInfo m_receiveOpponentInfo = null;
    /// <summary>
    /// Absolute deadline in TimeHelper.realtimeSinceStartup seconds.
    /// </summary>
    float m_receiveEndTime = 0f;
    int m_receiveStageID = 0;
    int m_receiveServerID = 0;

    bool m_isChangeServer = false;
    string m_serverIP = null;
    int m_port = 0;

    /// <summary>
    /// Set only when the requester cancels; new challenges and new notifications reset it to null.
    /// </summary>
    OpponentInfo m_cancelOpponentInfo = null;

    float m_playFriendBattleWaitingEndTime = 0f;


    static PlayWithFriendManager s_instance = null;

    public static PlayWithFriendManager Instance
    {
        get
        {
            if (s_instance == null)
            {
                s_instance = new PlayWithFriendManager();
            }

            return s_instance;
        }
    }


    public void Init()
    {
        SelroTo.Instance.AddNotifyReceiveFriendBattle(NotifyReceiveFriendBattle);
    }

    public void ReadyFriendBattle(string uid, int pid, string nickName, string facebookId, string countryCode)
    {
        m_isMyChallange = true;

        m_currentOpponentInfo = new OpponentInfo(uid, pid, nickName, facebookId, countryCode);

        m_cancelOpponentInfo = null;
    }

    /// <summary>
    /// Keeps the opponent set by ReadyFriendBattle. Example: at time 100 with a period of 30, the
    /// deadline is 130 and FriendBattleWaitingRemainTime counts down to 0. Any pending incoming
    /// request is dropped.
    /// </summary>
    public void PlayFriendBattle(string strFriendUID, int nStageID)
    {
        m_isMyChallange = true;

        m_currentStageID = nStageID;
        m_playFriendBattleWaitingEndTime = TimeHelper.realtimeSinceStartup + ShardConfigInfo.Instance.FriendBattleWaittingPeriod;

        ClearRecieveFriendBattle();
    }
    public void CancelFriendBattle()
    {
        m_currentOpponentInfo = null;
        m_cancelOpponentInfo = null;
        m_currentStageID = 0;
    }

    /// <summary>
    /// The opponent is copied before ClearRecieveFriendBattle nulls m_receiveOpponentInfo; no-op
    /// when no request was flagged.
    /// </summary>
    public void PlayRecieveFriendBattle()
    {
        if (m_isRecieved == false)
        {
            return;
        }

        m_isMyChallange = false;

        m_currentOpponentInfo = new OpponentInfo(m_receiveOpponentInfo);
        m_currentStageID = m_receiveStageID;

        ClearRecieveFriendBattle();
    }

    /// <summary>
    /// Also closes the match panel, so every path that drops a pending request hides it.
    /// </summary>
    public void ClearRecieveFriendBattle()
    {
        m_isRecieved = false;
        m_receiveOpponentInfo = null;
        m_receiveStageID = 0;
        m_receiveEndTime = 0f;

        m_isChangeServer = false;
        m_serverIP = string.Empty;
        m_port = 0;

        PlayWithFriendsUI.Instance.CloseGameMatch();
    }

    /// <summary>
    /// Snapshots the requester before clearing, so the UI can still read who cancelled.
    /// </summary>
    public void CancelFriendBattleFromRequester()
    {
        if (m_receiveOpponentInfo != null)
        {
            m_cancelOpponentInfo = new OpponentInfo(m_receiveOpponentInfo);
        }

        ClearRecieveFriendBattle();
    }

    /// <summary>
    /// Drops both the current battle and any pending request.
    /// </summary>
    public void RefuseRecieveFriendBattle()
    {
        CancelFriendBattle();
		ClearRecieveFriendBattle();
    }


    /// <summary>
    /// A later request overwrites an earlier pending one. Example: nRemainSec 10 received at time
    /// 50 gives an end time of 60.
    /// </summary>
    void NotifyReceiveFriendBattle(string uid, int pid, string name, string fbuid, string countryCode, int nStageID, int nRemainSec, int serverID, bool bChangeServer, string strServerIP, int nPort)
    {
        // Refused through the server at once, and no pending state changes.
        if (m_currentOpponentInfo != null && uid == m_currentOpponentInfo.uid)
        {
            // 이미 배틀할 유저에게 노티가 온 경우 무시한다.
            SelroTo.Instance.RefuseFriendBattleReq(uid, serverID, nStageID);
            return;
        }

        m_isRecieved = true;

        m_receiveOpponentInfo = new OpponentInfo(uid, pid, name, fbuid, countryCode);
        m_receiveStageID = nStageID;
        m_receiveEndTime = TimeHelper.realtimeSinceStartup + nRemainSec;

        m_isChangeServer = bChangeServer;
        m_serverIP = strServerIP;
        m_port = nPort;

        m_receiveServerID = serverID;

        m_cancelOpponentInfo = null;

        PlayWithFriendsUI.Instance.OpenGameMatch();
    }


    public bool IsMyChallange
    {
        get
        {
            return m_isMyChallange;
        }
    }
    public OpponentInfo CurrentOpponentInfo
    {
        get
        {
            return m_currentOpponentInfo;
        }
    }
    public int CurrentStageID
    {
        get
        {
            return m_currentStageID;
        }
    }
    /// <summary>
    /// Needs both a flagged request and an unexpired deadline.
    /// </summary>
    public bool IsRecieved
    {
        get
        {
            return m_isRecieved && TimeHelper.realtimeSinceStartup < m_receiveEndTime;
        }
    }
    public OpponentInfo ReceiveOpponentInfo
    {
        get
        {
            return m_receiveOpponentInfo;
        }
    }
    public int ReceiveStageID
    {
        get
        {
            return m_receiveStageID;
        }
    }
    public int ReceiveServerID
    {
        get
        {
            return m_receiveServerID;
        }
    }
    public float RecieveRemainTime
    {
        get
        {
            // Clamped to 0 so an expired request never reports negative time.
            return Mathf.Max(0f, m_receiveEndTime - TimeHelper.realtimeSinceStartup);
        }
    }


    public float FriendBattleWaitingRemainTime
    {
        get
        {
            return Mathf.Max(0f, m_playFriendBattleWaitingEndTime - TimeHelper.realtimeSinceStartup);
        }
    }

    public OpponentInfo CancelOpponentInfo
    {
        get
        {
            return m_cancelOpponentInfo;
        }
    }

    public bool IsChangeServer
    {
        get
        {
            return m_isChangeServer;
        }
    }
    public string ServerIP
    {
        get
        {
            return m_serverIP;
        }
    }
    public int ServerPort
    {
        get
        {
            return m_port;
        }
    }
}
