/*
 * Lazily created singleton that tints every sprite, button and label under a GameObject, including
 * inactive children, to show a disabled state. SetEnabled also toggles the object's own
 * BoxCollider.
 */
using UnityEngine;
using System;
using SLua;

[CustomLuaClass]
public class CGray
{
	/// <summary>
	/// Sprites and buttons go black; labels go half gray. SetNormal uses exact equality with
	/// colorLableGray to decide which labels to restore.
	/// </summary>
	Color colorGray = new Color (0.0f, 0.0f, 0.0f, 1.0f);
	Color colorRes = new Color (1.0f, 1.0f, 1.0f, 1.0f);
	Color colorLableGray = new Color (0.5f, 0.5f, 0.5f, 1.0f);
	public static CGray g_instance;

	public static CGray getInstance()
	{
		if(g_instance == null)
		{
			g_instance = new CGray();
		}
		return g_instance;
	}

	public void SetGray(GameObject go, String pExclude = null)
	{
		if (go == null)
			return;

		// pExclude is compared with each component's GameObject name; matching objects keep their
		// colours.
		UISprite[] sps = go.GetComponentsInChildren<UISprite>(true);
		for (int i = 0; i < sps.Length; i++) 
		{
			if(sps[i].name != pExclude)
			{
				sps[i].color = colorGray;
				sps[i].spriteColor = colorGray;
				sps[i].colorChange = true;
			}
		}

		UIButton[] btns = go.GetComponentsInChildren<UIButton>(true);
		for (int i = 0; i < btns.Length; i++) 
		{
			if(btns[i].name != pExclude)
			    btns[i].defaultColor = colorGray;
		}

		UILabel[] labels = go.GetComponentsInChildren<UILabel>(true);
		for (int i = 0; i < labels.Length; i++) 
		{
			if(labels[i].name != pExclude)
				labels[i].color = colorLableGray;
		}
	}

	public void SetNormal(GameObject go)
	{
		if (go == null)
			return;

		// Resets everything to white and takes no exclusion.
		UISprite[] sps = go.GetComponentsInChildren<UISprite>(true);
		for (int i = 0; i < sps.Length; i++) 
		{
			sps[i].color = colorRes;
			sps[i].spriteColor = colorRes;
			sps[i].colorChange = false;
		}
		
		UIButton[] btns = go.GetComponentsInChildren<UIButton>(true);
		for (int i = 0; i < btns.Length; i++) 
		{
			btns[i].defaultColor = colorRes;
		}

		UILabel[] labels = go.GetComponentsInChildren<UILabel>(true);
		for (int i = 0; i < labels.Length; i++) 
		{
			// Only labels still exactly gray get colorLast back, so a label recoloured since
			// SetGray is left alone.
			if(labels[i].color == colorLableGray)
			    labels[i].color = labels[i].colorLast;
		}
	}

	public void SetEnabled(bool isEnabled ,GameObject go)
	{
		if (go == null)
			return;

		if (isEnabled)
		{
			BoxCollider col = go.GetComponent<BoxCollider>();
			if(col)
				col.enabled = true;
			SetNormal(go);
		}
		else
		{
			BoxCollider col = go.GetComponent<BoxCollider>();
			if(col)
				col.enabled = false;
			SetGray(go);
		}
	}
}
