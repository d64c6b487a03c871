/*
 * Node of a doubly linked list of widgets. Delete unlinks it from both neighbours but does not
 * join them, leaving a break in the list.
 */
using UnityEngine;

[System.Serializable]
public class CLoopItemObject{
	public UIWidget widget;
	public CLoopItemObject preObj;
	public CLoopItemObject nextObj;
	public int dataIndex = 1;         //第几项

	public void Delete(){
		if(preObj!=null)
			preObj.nextObj = null;
		if(nextObj!=null)
			nextObj.preObj = null;
		preObj = null;
		nextObj = null;
	}
}
