/*
 * An info popup whose only behavior is closing at once through OutNow when its close button is
 * clicked.
 */
using UnityEngine;

public class PanelPopupJackpotKingInfo : UIPopupPanel
{
    public GameObject btnClose;


    void Awake()
    {
        UIEventListener.Get(btnClose).onClick = OnClickFunction;
    }

    void Start()
    {
    }

    protected override void OnIn(bool isFirstCall)
    {
    }

    void OnClickFunction(GameObject go)
    {
        if ( go == btnClose )
        {
            OutNow();
        }
    }
}
