/*
 * Totals the bonus rewards from the question boxes of the game just played, by type, and shows the
 * total for each of the four types. If no boxes were collected, the popup closes at once and sets
 * no labels.
 */
using UnityEngine;

public class PanelResultYouGotBonus : UIPopupPanel
{
    public UILabel labelCash;
    public UILabel labelChip;
    public UILabel labelTicket;
	public UILabel labelInGameItem;

    protected override void OnIn(bool isFirstCall)
    {
        QuestionBoxInfo[] questionBoxInfo = QuestionBoxManager.Instance.GetCurrentGamePlayQuestionBoxInfos();

        if (questionBoxInfo.Length == 0)
        {
            OutNow();
            return;
        }

		long cash = 0;
		long chip = 0;
		long ticket = 0;
		long inGameItem = 0;
        
        foreach (var item in questionBoxInfo)
        {
            // Amounts of the same type add up, for example two chip boxes of 50 and 30 give 80.
            // Types outside these four cases are ignored.
            switch (item.type)
            {
				case CommonDefine.QuestionBoxType.Cash:				cash += item.amount;		break;
				case CommonDefine.QuestionBoxType.Chip:				chip += item.amount;		break;
				case CommonDefine.QuestionBoxType.Ticket:			ticket += item.amount;		break;
				case CommonDefine.QuestionBoxType.InGameItem:		inGameItem += item.amount;	break;
            }
        }

		labelCash.text = Localization.instance.Get("Result_YouGotTheBonus_Amount", cash);
		labelChip.text = Localization.instance.Get("Result_YouGotTheBonus_Amount", chip);
		labelTicket.text = Localization.instance.Get("Result_YouGotTheBonus_Amount", ticket);
		labelInGameItem.text = Localization.instance.Get("Result_YouGotTheBonus_Amount", inGameItem);
    }
}
