/*
 * Reports every app as installed, because the check string is ignored and true is returned.
 */
using UnityEngine;

public class AppUtility
{
    public static bool IsAppInstalled(string checkAppString)
    {
        return true;
    }
}
