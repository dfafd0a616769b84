/*
 * Unity component that draws labels and a button on each OnGUI pass. Pressing the button opens the
 * button's caption as a URL.
 */
using UnityEngine;

public class SampleInfo : MonoBehaviour {
    private void OnGUI() {
        GUILayout.Label("iTween can spin, shake, punch, move, handle audio, fade color and transparency \nand much more with each task needing only one line of code.");
        GUILayout.BeginHorizontal();
        GUILayout.Label("iTween works with C#, JavaScript and Boo. For full documentation and examples visit:");
        if (GUILayout.Button("http://itween.pixelplacement.com"))
            Application.OpenURL("http://itween.pixelplacement.com");
        // Closes the horizontal group opened above; every Begin call needs a matching End call.
        GUILayout.EndHorizontal();    
    }
}
