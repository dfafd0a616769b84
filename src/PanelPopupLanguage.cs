/*
 * Lets the player pick a display language from slots built for each language that
 * NGUILocalizationManager lists. Opening rebuilds the slots and marks the current language as both
 * selected and in use, and slot clicks only move the selection through SelectSlot. Accept applies
 * the selected language, reloads the info managers, sets one-on-one game mode and returns to the
 * main menu phase; Cancel just closes.
 */
using UnityEngine;
using System.Collections.Generic;

public class PanelPopupLanguage : UIPopupPanel
{
	public GameObject langSelectOriginalSlot;
	public UIGrid langSelectUiGrid;
	public UIDraggablePanel draggablePanel;

	public GameObject btnAccept;
	public GameObject btnCancel;


	List<GameObject> m_listSlots = new List<GameObject>();
	/// <summary>
	/// ClearSlot sets this to null, so the first SelectSlot after a rebuild is never skipped by the
	/// same-language check.
	/// </summary>
	string m_selectedLanguage;
	PanelPopupLanguageSlot m_selectedSlot;

	protected override void OnIn(bool isFirstCall)
	{
		if(true == isFirstCall)
		{
			langSelectOriginalSlot.SetActive(false);

			UIEventListener.Get(btnAccept).onClick = OnClickFunction;
			UIEventListener.Get(btnCancel).onClick = OnClickFunction;
		}

		ClearSlot();

		string[] languages = NGUILocalizationManager.instance.GetLanguageList();
		string current = Localization.instance.currentLanguage;
		for(int i = 0 ; i < languages.Length ; i++)
		{
			PanelPopupLanguageSlot slot = MakeSlot(languages[i]);

			if( current == languages[i] )
			{
				SelectSlot(slot);
				slot.SetUse(true);
			}
		}

		langSelectUiGrid.sorted = true;
		// The grid sorts by GameObject name, which each slot sets to its language.
		langSelectUiGrid.Reposition();
		
		draggablePanel.ResetPosition();
	}
	
	protected override void OnOut()
	{
		ClearSlot();
	}

	void OnClickFunction(GameObject go)
	{
		if(go == btnAccept)
		{
			// Clears the in-use mark on every slot and sets it on the selected one.
			UseSlot(m_selectedSlot);
			
			NGUILocalizationManager.instance.OnLocalize(m_selectedLanguage);
			
			AccountInfoManager.Instance.Load();

			AchievementInfoManager.Instance.Load();

			EquipmentInfoManager.Instance.Load();

			RankManager.Instance.Load();

			StageInfoManager.Instance.Load();

			GameManager.Instance.ChangeGameMode(CommonDefine.GameMode.OneOnOne);


			PhaseManager.Instance.ChangePhase(CommonDefine.Phase.Mainmenu);
		}
		
		else if(go == btnCancel)
		{
			Out();
		}
	}

	public void SelectSlot(PanelPopupLanguageSlot slot)
	{
		string language = slot.GetLanguage();
		// Reselecting the current language changes nothing.
		if(language  == m_selectedLanguage)
		{
			return;
		}
		
		m_selectedLanguage = language;
		
		if(null != m_selectedSlot)
		{
			m_selectedSlot.SetSelected(false);
		}
		
		m_selectedSlot = slot;
		slot.SetSelected(true);
	
	}

	void UseSlot(PanelPopupLanguageSlot useSlot)
	{
		foreach(GameObject go in m_listSlots)
		{
			PanelPopupLanguageSlot slot = go.GetComponent<PanelPopupLanguageSlot>();
			// Slots without a PanelPopupLanguageSlot component are skipped when the in-use marks
			// are cleared.
			if(null == slot)
				continue;
			
			slot.SetUse(false);
		}
		
		useSlot.SetUse(true);
	}

	void ClearSlot()
	{
		foreach(GameObject go in m_listSlots)
		{
			DestroyImmediate(go);
		}

		m_listSlots.Clear();
		m_selectedLanguage = string.Empty;
		m_selectedLanguage = null;
	}

	PanelPopupLanguageSlot MakeSlot(string language)
	{
		GameObject slotObj = (GameObject)Instantiate(langSelectOriginalSlot);
		slotObj.SetActive(true);
		
		PanelPopupLanguageSlot slot = slotObj.GetComponent<PanelPopupLanguageSlot>();
		
		Utility.SetParentSaveChildLocalTranform(langSelectUiGrid.transform, slotObj.transform);
		
		slot.Play(language, this);
		m_listSlots.Add(slotObj);
		
		return slot;
	}
}
