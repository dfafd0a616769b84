using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class UIUtility
{
    public delegate void VoidDelegate();
    
    public static IEnumerator ChipLabelAnim(UILabel label, float startTime, float endTime, long startChip, long endChip, bool setFirstTime, VoidDelegate delegateEnd = null)
    {
        float durTime = endTime - startTime;
        float playTime = TimeHelper.time + startTime;

        if (setFirstTime)
        {
			label.text = Localization.instance.Get("Number", startChip);
        }
        yield return new WaitForSeconds(startTime);

        while (TimeHelper.time < playTime + durTime)
        {
            float dur01 = Mathf.Clamp01((TimeHelper.time - playTime) / durTime);
            long curChip = (long)((((float)(endChip - startChip)) * dur01)) + startChip;
			label.text = Localization.instance.Get("Number", curChip);

            yield return 0;
        }
		label.text = Localization.instance.Get("Number", endChip);

        if (delegateEnd != null)
#if UNITY_5_0
			delegateEnd();
#else
        	delegateEnd.Invoke();
#endif
    }

    public static Vector2 LabelPixelSize(UILabel label, string text)
    {
        if (label == null || label.font == null || label.cachedTransform == null)
        {
            return Vector2.zero;
        }

        Vector2 size = label.font.CalculatePrintedSize(text, true, UIFont.SymbolStyle.Colored);
        return Vector2.Scale(size, label.cachedTransform.localScale);
    }

    public static string SetLabelTextPossible(UILabel label, string text, string failText)
    {
        if (LabelPixelSize(label, text).x == 0)
        {
            return failText;
        }
        return text;
    }
}
