/*
 * Loads a bad-word list and answers checks against it, plus two character-based string helpers.
 * InitWord starts a coroutine on CMainwork that reads the list from "public/" + fileName + ".txt"
 * through CLoaderManager and adds each non-empty line to a TrieFilter. replaceBadWord, HasBadWord
 * and IndexOfFirstBadWord call InitWord when no filter exists yet, then ask the filter. Loading
 * pauses every 222 lines, so a query made while it runs checks only the words added so far.
 */
using System;
using System.IO;
using System.Collections;
using Zentetra.Util;
using UnityEngine;
using SLua;
using System.Text.RegularExpressions;

[CustomLuaClass]
public class CBadWordChecker
{
	public static CBadWordChecker g_instance;
	private TextAsset bText;
	private TrieFilter filter;
	private string fileName = "txt_BadWord";

	public static CBadWordChecker getInstance()
	{
		if(g_instance == null)
		{
			g_instance = new CBadWordChecker();
		}
		return g_instance;
	}

	public void InitWord() 
	{
		// A new filter is made only while no list has been loaded, so calling this again after a
		// successful load keeps the filled filter.
		if(bText == null)
		{
			filter = new TrieFilter();
		}
		CMainwork.getInstance().StartCoroutine(getBadWordText());
	}

	IEnumerator getBadWordText()
	{
		// bText is set once loading succeeds, so a second InitWord keeps the loaded filter and
		// does not reload words.
		if(bText == null && !string.IsNullOrEmpty(fileName))
		{
			byte[] data = CLoaderManager.GetInstance().LoadTxtBytes("public/" + fileName, ".txt");
			if (data == null)
			{
				Debug.Log("加载失败，非法词库不存在: " + fileName);
				yield break;
			}
			Debug.Log("加载成功，非法词库已载入");

			bText = new TextAsset();

			using (StreamReader reader = new StreamReader(new MemoryStream(data)))
			{
				int i = 0;
				string key = reader.ReadLine();
				while(key != null)
				{
					if(key != string.Empty)
					{
						filter.AddKey(key);
					}
					key = reader.ReadLine();
					i += 1;
					// Pauses for a frame after every 222 lines read, empty lines included, so a
					// long list is spread over several frames.
					if(i % 222 == 0)
					{
						i = 0;
						yield return 1;
					}
				}
			}
		}
	}

	public string replaceBadWord(string text)
	{
		if(filter == null)
		{
			InitWord();
		}
		return filter.Replace(text, '*');
	}

	public bool HasBadWord(string text)
	{
		if(string.IsNullOrEmpty(text))
		{
			return false;
		}

		if(filter == null)
		{
			InitWord();
		}
		return filter.HasBadWord(text);
	}

    public int IndexOfFirstBadWord(string text)
    {
        if (string.IsNullOrEmpty(text))
        {
            return -1;
        }

        if (filter == null)
        {
            InitWord();
        }
        return filter.IndexOfFirstBadWord(text);
    }

	public bool CheckStrType(string str)
	{
		// An empty or null string counts as valid.
		if (string.IsNullOrEmpty(str))
			return true;

		Debug.Log(str + "   " + Regex.IsMatch(str, @"^[0-9a-zA-Z一-龥~!#$%^&*]+$"));
		// The whole string must consist of ASCII letters or digits, characters in the range 一 to
		// 龥, or one of ~!#$%^&*; a space or '@' makes it fail.
		return Regex.IsMatch(str, @"^[0-9a-zA-Z一-龥~!#$%^&*]+$");
	}

	public float GetStrLen(string str)
	{
		float space = 0;
		if (string.IsNullOrEmpty(str))
		{
			return 0;
		}

		// For example, "ab中" gives 1.34 + 1.34 + 2 = 4.68.
		for (int j = 0; j < str.Length; j++)
		{
			string ch = str[j].ToString();
			if (Regex.IsMatch(ch, @"[一-龥]"))
			{
				space += 2;
			}
			else
			{
				space += 1.34f;
			}

		}

		return space;
	}
}
