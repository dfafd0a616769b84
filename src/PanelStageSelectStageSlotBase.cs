/*
 * Base for stage slots: Play stores the stage and selection callback before calling the subclass's
 * OnPlay, so OnPlay can read both, and ChangeMode forwards to OnChangeMode.
 */
using UnityEngine;

public abstract class PanelStageSelectStageSlotBase : MonoBehaviourObject
{
	public delegate void OnSelectStage(StageInfo stageInfo);

	protected StageInfo				m_stageInfo;
	protected OnSelectStage			m_onSelectStage;
	
	public void Play(StageInfo stageInfo, OnSelectStage onSelectStage)
	{
		m_stageInfo		= stageInfo;
		m_onSelectStage	= onSelectStage;
		
		OnPlay();
	}
	
	public void ChangeMode()
	{
		OnChangeMode();
	}
	
	public StageInfo GetStageInfo() { return m_stageInfo; }
	
	protected abstract void OnPlay();
	protected abstract void OnChangeMode();
}
