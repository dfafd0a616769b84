/*
 * An empty MonoBehaviour with no fields or methods, so attaching it adds no behavior.
 */
using MelmeRen;

public class UICharController : UnityEngine.MonoBehaviour
{
}
