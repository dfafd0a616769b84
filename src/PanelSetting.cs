/// <summary>
/// Popup panel for settings with no behaviour of its own.
/// </summary>
public class PanelSetting : UIPopupPanel
{
}
