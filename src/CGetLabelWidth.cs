/*
 * Sums per-character glyph widths of the label's text at its size and style, using a font loaded
 * from Resources rather than the label's own font. RequestCharactersInTexture must run first so
 * the glyph info exists.
 */
using UnityEngine;
using SLua;

[CustomLuaClass]
public class CGetLabelWidth 
{
	 
	static public float GetWidth(Component pLabel)
	{
		Font f = (Font)Resources.Load("font/ui_font_system");
		UILabel label = pLabel as UILabel;
		string str = label.text;
		f.RequestCharactersInTexture(str, label.fontSize, label.fontStyle);
	     CharacterInfo characterInfo;
		float fSize = 0.0f;
		for(int i = 0; i < str.Length; ++i)
		{
			f.GetCharacterInfo(str[i], out characterInfo, label.fontSize, label.fontStyle);
			fSize += characterInfo.width;
		}
		return fSize;
	}
}
