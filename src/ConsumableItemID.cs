/// <summary>
/// Consumable item IDs in gifts (below 1000; balls are 1000 and up); the numbers are
/// CommonDefine.InGameItem's.
/// </summary>
public enum ConsumableItemID
{
	SizeUp = (int)CommonDefine.InGameItem.SizeUp,
	NoGutter = (int)CommonDefine.InGameItem.NoGutter,
	Split = (int)CommonDefine.InGameItem.SplitBall,
	FrameRewind = (int)CommonDefine.InGameItem.Rewind,
}
