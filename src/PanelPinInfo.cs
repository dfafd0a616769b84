/*
 * Mirrors the bowling game's per-pin states onto paired cover objects, turning on one cover and
 * off the other for each pin. Update polls the shared PinStates array every frame and redraws on
 * the first poll, or when any entry differs from the last array drawn.
 */
using UnityEngine;

public class PanelPinInfo : MonoBehaviour {

    public GameObject[] pinCovers;
    public GameObject[] noPinCovers;

    bool[]  m_lastPinState;

    void Update() {
        if(BowlingGameSystem.Instance == null) {
            return;
        }

        bool[] pinStates = BowlingGameSystem.Instance.PinStates;
        if(pinStates == null) {
            return;
        }

        if(m_lastPinState == null) {
            UpdatePinCover(pinStates);            
            return;
        }

        int pinCount = pinStates.Length;
        for(int n=0;n<pinCount;++n) {
            if(pinStates[n] != m_lastPinState[n]){
                UpdatePinCover(pinStates);
                break;
            }
        }
    }

    private void UpdatePinCover(bool[] pinStates) {
        int pinCount = pinStates.Length;
        for(int n=0;n<pinCount;++n) {
            // pinCovers and noPinCovers must each hold at least as many entries as pinStates.
            pinCovers[n].SetActive(pinStates[n]);
            noPinCovers[n].SetActive(!pinStates[n]);
        }

        m_lastPinState = pinStates;
    }
}
