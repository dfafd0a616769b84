/*
 * Displays a ranking number in a localized label through SetRank.
 */
using UnityEngine;

public class PanelNationalSelected : UIPopupPanel
{
		public UILabel labelRank;

		public void SetRank(int rank)
		{
				labelRank.text = Localization.instance.Get("PanelNationalSelected_LabelRanking", rank);
		}
}
