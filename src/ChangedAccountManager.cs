/*
 * Keeps the current and previous snapshots of account values, so each Change property reports the
 * difference between the last two UpdateAccountManager calls. On first access the previous
 * snapshot is all zero, so the changes equal the full current values until the next update.
 */
using UnityEngine;

public class ChangedAccountManager {
	private int m_level;
	private int m_exp;
	private long m_cash;
	private long m_chip;
	private int m_ticket;
	private int m_ladderPoint;


	private int m_lastLevel;
	private int m_lastExp;
    private long m_lastCash;
    private long m_lastChip;
	private int m_lastTicket;
	private int m_lastLadderPoint;

    private static ChangedAccountManager s_instance;
    public static ChangedAccountManager Instance {
        get {
            if (s_instance == null) {
                s_instance = new ChangedAccountManager();
                s_instance.UpdateAccountManager();
            }
            return s_instance;
        }
    }

    /// <summary>
    /// Each call shifts current into previous and then reads fresh values; e.g. chip 1000 and then
    /// 1500 gives ChangeChip 500.
    /// </summary>
    public void UpdateAccountManager() {
		m_lastLevel	= m_level;
		m_lastExp	= m_exp;
        m_lastCash	= m_cash;
        m_lastChip	= m_chip;
		m_lastTicket	= m_ticket;
		m_lastLadderPoint	= m_ladderPoint;
		
		m_level		= AccountManager.Instance.Level;
		m_exp		= AccountManager.Instance.Exp;
		m_cash		= AccountManager.Instance.Cash;
		m_chip		= AccountManager.Instance.Chip;
		m_ticket		= AccountManager.Instance.Ticket;
		m_ladderPoint = AccountManager.Instance.LadderPoint;
    }
	
	public int ChangeLevel
	{
		get
		{
			return m_level - m_lastLevel;
		}
	}
	
	
	/// <summary>
	/// On a level-up, the result adds the exp that was left at the old level to the new exp: a max
	/// of 100 at the old level, last exp 80 and now 30 gives 20 + 30 = 50.
	/// </summary>
	public int ChangeExp
	{
		get
		{
			// 레벨 업
			if(m_lastLevel < m_level)
			{
				return AccountInfoManager.Instance.GetLevelMaxExp(m_lastLevel) - m_lastExp + m_exp;
			}
			
			
			// With no level gained, this is the plain difference, and it can be negative.
			return m_exp - m_lastExp;
		}
	}
	
	
	public long ChangeCash
    {
        get
        {
            return m_cash - m_lastCash;	
		}
	}
    public long ChangeChip
    {
        get
        {
            return m_chip - m_lastChip;	
		}
	}
	public int ChangeTicket
	{
		get
		{
			return m_ticket - m_lastTicket;
		}
	}
	public int ChangeLadderPoint
	{
		get
		{
			return m_ladderPoint - m_lastLadderPoint;
		}
	}
}
