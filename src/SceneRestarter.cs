/*
 * Shows a top-left Restart button that reloads the loaded scene by name.
 */
using UnityEngine;

public class SceneRestarter : MonoBehaviour
{
	void OnGUI()
	{
		if(GUI.Button(new Rect(0, 0, 100, 100), "Restart"))
		{
			Application.LoadLevel(Application.loadedLevelName);
		}
	}
}
