// Stand-in for NGUI's UILabel (NGUI not available here): text, font choice and style as state, and
// a real [url=...] lookup by position on a fixed-width, one-line layout (there is no text layout engine).
using System.Collections.Generic;
using UnityEngine;

public class UILabel : UIWidget
{
    [SerializeField] private string mText = string.Empty;
    [SerializeField] private int mFontSize = 16;
    [SerializeField] private FontStyle mFontStyle = FontStyle.Normal;
    [SerializeField] private Object mFont;

    /// <summary>The project's member: the colour the label had before its last colour change.</summary>
    public Color colorLast = Color.white;

    public string text
    {
        get { return mText; }
        set { mText = value ?? string.Empty; }
    }

    public int fontSize
    {
        get { return mFontSize; }
        set { mFontSize = value; }
    }

    public FontStyle fontStyle
    {
        get { return mFontStyle; }
        set { mFontStyle = value; }
    }

    /// <summary>The label's font: a bitmap UIFont or a dynamic Font; anything else clears it.</summary>
    public Object ambigiousFont
    {
        get { return mFont; }
        set { mFont = value is UIFont || value is Font ? value : null; }
    }

    internal override void OnColorChanged(Color previous)
    {
        colorLast = previous;
    }

    /// <summary>
    /// The url of the [url=...]...[/url] link under a world position, or null. Layout stand-in: the
    /// visible characters (markup removed) sit on one line of equal-width cells across the label's
    /// width, centred on its transform; a position inside the label's rect picks the cell its x
    /// falls in.
    /// </summary>
    public string GetUrlAtPosition(Vector3 worldPos)
    {
        List<string> urls = VisibleCharUrls(mText);
        if (urls.Count == 0 || mWidth <= 0)
        {
            return null;
        }
        Vector3 local = cachedTransform.InverseTransformPoint(worldPos);
        float x = local.x + mWidth * 0.5f;
        if (x < 0f || x >= mWidth || Mathf.Abs(local.y) > mHeight * 0.5f)
        {
            return null;
        }
        int index = Mathf.Min(urls.Count - 1, (int)(x / mWidth * urls.Count));
        return urls[index];
    }

    // One entry per visible character: the url of the link it is in, or null.
    private static List<string> VisibleCharUrls(string text)
    {
        List<string> result = new List<string>();
        string url = null;
        int i = 0;
        while (i < text.Length)
        {
            if (text[i] == '[')
            {
                int end = text.IndexOf(']', i + 1);
                if (end > i)
                {
                    string tag = text.Substring(i + 1, end - i - 1);
                    if (tag.StartsWith("url="))
                    {
                        url = tag.Substring(4);
                        i = end + 1;
                        continue;
                    }
                    if (tag == "/url")
                    {
                        url = null;
                        i = end + 1;
                        continue;
                    }
                    if (IsStyleTag(tag))
                    {
                        i = end + 1;
                        continue;
                    }
                }
            }
            result.Add(url);
            i++;
        }
        return result;
    }

    // NGUI's other markup: [-], [b] [i] [u] [s] [sub] [sup] [c] and their closers, [RRGGBB], [RRGGBBAA].
    private static bool IsStyleTag(string tag)
    {
        switch (tag)
        {
            case "-":
            case "b": case "/b":
            case "i": case "/i":
            case "u": case "/u":
            case "s": case "/s":
            case "sub": case "/sub":
            case "sup": case "/sup":
            case "c": case "/c":
                return true;
        }
        if (tag.Length != 6 && tag.Length != 8)
        {
            return false;
        }
        foreach (char ch in tag)
        {
            if (!System.Uri.IsHexDigit(ch))
            {
                return false;
            }
        }
        return true;
    }
}
