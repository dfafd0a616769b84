/*
 * Shows a message with an OK button, and runs an optional callback when the popup goes out.
 */
using UnityEngine;

public class PanelPopupCongratulations : UIPopupPanel 
{
	public GameObject btnOkCenter;
    public UILabel m_LabelDesc;
	public delegate void VoidDelegate();
    private VoidDelegate m_ok;

    void Awake()
	{
		UIEventListener.Get(btnOkCenter).onClick = OnClickFunction;
	}

    public void Congratulations(string strMsg, VoidDelegate OkDelegate = null)
    {
        m_ok = OkDelegate;

        this.m_LabelDesc.text = strMsg;
    }

    void OnClickFunction(GameObject go)
	{
		if(go == this.btnOkCenter)
		{
            this.OutNow();
		}
	}

    /// <summary>
    /// Runs the callback stored by Congratulations; with none given, going out does nothing extra.
    /// </summary>
    protected override void OnOut()
    {
        if (this.m_ok != null)
            this.m_ok();
    }
}
