/*
 * Abstract phase with Init, Enter and Leave hooks: Enter sets IsEnter and counts entries before
 * calling OnEnter, and Leave clears IsEnter only after OnLeave returns.
 */
using UnityEngine;

public abstract class PhaseBase : MonoBehaviourObject
{
	private bool m_isEnter = false;
    private int m_phaseCount = 0;
    public bool IsEnter { get { return m_isEnter; } }
    public int PhaseCount { get { return m_phaseCount; } }

	protected abstract void OnInit();
	protected abstract void OnEnter();
	protected abstract void OnLeave();

	public void Init()
	{
		OnInit();
	}

	public void Enter()
	{
		m_isEnter = true;
        m_phaseCount += 1;
		OnEnter();
	}

	public void Leave()
	{
		OnLeave();
		m_isEnter = false;
	}
}
