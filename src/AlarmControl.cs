/*
 * Both static notification methods have empty bodies, so every call returns immediately without
 * any effect.
 */
using UnityEngine;


public class AlarmControl : MonoBehaviour
{
    public static void LocalNotification(int iSecond, string strTitle, string strContent, int iAlarmId)
    {
    }

    public static void CancelLocalNotification()
    {
    }
}
