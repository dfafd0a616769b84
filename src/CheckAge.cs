/*
 * Checks age before play: a stored adult flag passes at once, and otherwise a date picker opens,
 * at most once every four hours, with a wait message shown in between.
 */
using UnityEngine;
using System;

public class CheckAge : MonoBehaviourObject {

    public delegate void OKCallbackDelegate();

    public CheckAge() {}

    public bool IsAdultUser() {
        return PlayerPrefs.GetInt("CheckAdultUser", 0) > 0;
    }

    /// <summary>
    /// Returns true only for a stored adult flag and false whenever a popup opens, so OkCallback,
    /// which only the date picker receives, carries the result. Example: a check 1 h 30 min ago
    /// shows 2 and 30.
    /// </summary>
    public bool CheckAdultUser(OKCallbackDelegate OkCallback = null) {
        if(IsAdultUser())
        {
            return true;
        }

        string sCheckAgeTime = PlayerPrefs.GetString("CheckAgeTime", "0");
        if(sCheckAgeTime.Equals("0"))
        {
            ShowDatePickerDialog(OkCallback);
        }
        else
        {
            DateTime lastDate = Convert.ToDateTime(sCheckAgeTime);
            TimeSpan span = DateTime.Now - lastDate;
            if(span.TotalHours >= 4)
            {
                ShowDatePickerDialog(OkCallback);
            }
            else
            {
                lastDate = lastDate.AddHours(4);
                span = lastDate - DateTime.Now;
                PopupUI.Instance.OpenCheckAgeMsg(Localization.instance.Get("PanelPopupCheckAge2",(int)span.TotalHours,span.Minutes), null);
            }
        }
        return false;
    }

    void ShowDatePickerDialog(OKCallbackDelegate OkCallback = null)
    {
        PopupUI.Instance.OpenCheckAge(OkCallback);
    }
    
}
