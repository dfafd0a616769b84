/*
 * Holds per-language font settings in parallel arrays indexed by language. SetLocal loads the
 * named font from Resources/Fonts and applies it to every listed UIFont, along with spacing and a
 * global label scale. If the font is missing, nothing changes.
 */
using UnityEngine;

[System.Serializable]
public class sLocalInfo
{
	public  UIFont[]  	arrUiFont;
	public  string[]  	arrFontName;
	public  Vector2[] 	arrSpace;
	public 	float[]		arrFontScaleRev;

    /// <summary>
    /// 지역화 적용
    /// </summary>
    public void SetLocal(int iIndex)
	{
		Font uiFont = Resources.Load("Fonts/"+arrFontName[iIndex]) as Font;
		if( null == uiFont ) return;

		int iMax = arrUiFont.Length;
		for(int i=0; i<iMax; ++i)
		{
			UIFont uiData = arrUiFont[i];
			uiData.dynamicFont = uiFont;
			// The spacing values are truncated to whole numbers.
			uiData.verticalSpacing 	 = (int)arrSpace[iIndex].y;
			uiData.horizontalSpacing = (int)arrSpace[iIndex].x; 
			UILabel.ms_scaleFactor = arrFontScaleRev[iIndex];
		}
    }
}
