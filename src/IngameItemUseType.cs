// IngameItemType is kept here: a file IngameItemType.cs would clash with InGameItemType.cs where
// file names ignore case.

/// <summary>
/// In-game items a ranking reward can give; the numbers are CommonDefine.InGameItem's.
/// </summary>
public enum IngameItemType
{
	Size_Up = (int)CommonDefine.InGameItem.SizeUp,
	NoGutter = (int)CommonDefine.InGameItem.NoGutter,
	Split = (int)CommonDefine.InGameItem.SplitBall,
}

/// <summary>
/// Items used on a frame rather than on a throw: the frame undo (rewind), numbered as
/// CommonDefine.InGameItem.Rewind.
/// </summary>
public enum IngameItemUseType
{
	Nx_Undo = (int)CommonDefine.InGameItem.Rewind,
}
