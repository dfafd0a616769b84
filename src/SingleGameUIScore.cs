using MelmeRen;

/// <summary>
/// Holds no logic; it only exists as a component that can be attached.
/// </summary>
public class SingleGameUIScore : UnityEngine.MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }
}
