/// <summary>
/// In-game item IDs as reward keys; the numbers are CommonDefine.InGameItem's.
/// </summary>
public enum InGameItemType
{
	SizeUp = (int)CommonDefine.InGameItem.SizeUp,
	NoGutter = (int)CommonDefine.InGameItem.NoGutter,
	Split = (int)CommonDefine.InGameItem.SplitBall,
	Rewind = (int)CommonDefine.InGameItem.Rewind,
}
