/*
 * Begins loading the Bowling scene asynchronously as soon as this object starts.
 */
using UnityEngine;

public class TitleStart : MonoBehaviour 
{
    void Start()
    {
        Application.LoadLevelAsync("Bowling");
    }

    void Update()
    {

    }
}
