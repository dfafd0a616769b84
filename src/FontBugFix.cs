using UnityEngine;

/// <summary>
/// UIFont의 Flashing Bug를 해결하기 위함
/// </summary>
public class FontBugFix : MonoBehaviour {
	
	public UIFont[] bigFonts;
	
	public int fontSize = 1200;
	
	void Start()
	{
		foreach(var font in bigFonts)
		{
			// Only dynamic fonts have a dynamicFont; a "|" glyph is requested at fontSize.
			if(font.isDynamic)
				font.dynamicFont.RequestCharactersInTexture("|", fontSize, FontStyle.Normal);
		}
	}
}
