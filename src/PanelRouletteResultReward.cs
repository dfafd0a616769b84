/*
 * Fills the result popup for the won reward: plays every result clip at once, shows the single
 * view matching the reward type, and sets its value and a localized result sentence.
 */
using UnityEngine;
using MelmeRen;

public class PanelRouletteResultReward : MonoBehaviour {
	
	public GameObject goChip;
	public GameObject goBall;
	public GameObject goSizeup;
	public GameObject goTicket;
	public UILabel labelChip;
	public UITexture texBall;
	public UILabel labelSizeup;
	public UILabel labelTicket;
	public UILabel labelResult;
    public AudioClip[] resultAudioClips;

    public void Play(CReward reward)
	{
        foreach (AudioClip ac in resultAudioClips)
        {
		    AudioManager.Instance.PlayAudioClip(ac, AudioType.Effect);
        }

		goChip.SetActive(reward.Type == RewardType.Chip);
		goBall.SetActive(reward.Type == RewardType.Ball);
		goSizeup.SetActive(reward.Type == RewardType.Item);
		goTicket.SetActive(reward.Type == RewardType.Ticket);
		
		switch (reward.Type)
		{
		case RewardType.Chip:
			labelChip.text = Localization.instance.Get("Number", reward.Value);
            // The chip sentence reuses the formatted number from labelChip, so this line must
            // follow the one above.
            labelResult.text = Localization.instance.Get("Roulette_RewardResult_Chip", labelChip.text);
			break;
		case RewardType.Ball:
			BallInfo info = EquipmentInfoManager.Instance.GetBallInfo(reward.Key);
			// Without BallInfo, neither the icon nor the result sentence changes, so text from an
			// earlier result stays.
			if (info != null)
			{
				texBall.mainTexture = DownloadAssetManager.Instance.GetAsset<Texture>("Ball", 
                    AssetBundleDefine.BallIconAssetBundleName(info.assetId));

				labelResult.text = Localization.instance.Get("Roulette_RewardResult_Ball", info.name);
			}
			break;
		case RewardType.Item:
			labelSizeup.text = reward.Value.ToString();
			labelResult.text = Localization.instance.Get("Roulette_RewardResult_Item", reward.Value);
			break;
		case RewardType.Ticket:
			labelTicket.text = reward.Value.ToString();
			labelResult.text = Localization.instance.Get("Roulette_RewardResult_Ticket", reward.Value);
			break;
		}
	}
}
