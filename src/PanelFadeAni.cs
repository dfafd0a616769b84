/*
 * Screen fade popup: both methods open the panel and restart the named clip from its start.
 */
using UnityEngine;

public class PanelFadeAni : UIPopupPanel {
    public void PlayFadeIn() {
        In();
        
        animation.Stop();
        animation.Play("Fade_In");
    }
    
    public void PlayFadeOut() {
        In();
        
        animation.Stop();
        animation.Play("Fade_Out");
    }
}
