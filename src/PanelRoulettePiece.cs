/*
 * Draws one wheel slice: its background alternates by slice number, and the single reward view
 * shown matches the reward type. Play places a new slice, and SetReward can later swap only its
 * reward, as the wheel does when the result arrives.
 */
using UnityEngine;
using MelmeRen;

public class PanelRoulettePiece : MonoBehaviour 
{
	public GameObject goChip;
	public GameObject goBall;
	public GameObject goSizeup;
	public GameObject goTicket;
	public UILabel labelChip;
	public UITexture texBall;
	public UILabel labelSizeup;
	public UILabel labelTicket;

    public GameObject goGreenBack;
    public GameObject goRedBack;

	private const float Angle_deg = 36f;

	/// <summary>
	/// Even numbers get the green back and odd the red; each slice turns 36 degrees per number and
	/// is named with three digits, so 7 gives 007.
	/// </summary>
	public void Play(CReward reward, int pieceNumber)
	{
        goGreenBack.SetActive(pieceNumber % 2 == 0);
        goRedBack.SetActive(!(pieceNumber % 2 == 0));

		SetReward (reward);

        gameObject.transform.Rotate(Vector3.back, Angle_deg * pieceNumber);
        name = string.Format ("{0:000}", pieceNumber);
	}

    public void SetReward(CReward reward)
    {
		goChip.SetActive(reward.Type == RewardType.Chip);
		goBall.SetActive(reward.Type == RewardType.Ball);
		goSizeup.SetActive(reward.Type == RewardType.Item);
		goTicket.SetActive(reward.Type == RewardType.Ticket);

		switch (reward.Type)
		{
		case RewardType.Chip:
			labelChip.text = Localization.instance.Get("Number", reward.Value);
			break;
		case RewardType.Ball:
			// A ball without BallInfo keeps whatever texture it had.
			BallInfo info = EquipmentInfoManager.Instance.GetBallInfo(reward.Key);
			if (info != null)
			{
				texBall.mainTexture = DownloadAssetManager.Instance.GetAsset<Texture>("Ball", 
                    AssetBundleDefine.BallIconAssetBundleName(info.assetId));
			}
			break;
		case RewardType.Item:
			labelSizeup.text = reward.Value.ToString();
			break;
		case RewardType.Ticket:
			labelTicket.text = reward.Value.ToString();
			break;
		}
    }
}
