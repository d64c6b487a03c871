/*
 * Turns an NGUI scroll view into a recycling list: for data indices 1 to maxCount it keeps at most
 * maxRowNum item widgets alive, laid out one height or width apart. Each Update, Validate compares
 * the visibility of the head item and its neighbour, then adds items at the front or back or
 * returns them to a queue pool. itemsList stays ordered by data index, and each item is linked to
 * its neighbours through preObj and nextObj. Init and GotoIndex clear the list and seed it.
 * OnItemInit fills an item for its index, and OnItemRecycle is told which index an item is
 * leaving.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[SLua.CustomLuaClass]
public class CLoopScrollView : MonoBehaviour
{
	/// <summary>
	/// Down_to_Up and Right_to_Left flip the sign of the layout step in AddToFront and AddToBack,
	/// and Awake derives the scroll view's movement axis from this value.
	/// </summary>
	public enum ArrangeDirection
	{
		Left_to_Right,
		Right_to_Left,
		Up_to_Down,
		Down_to_Up,
	}
	public GameObject itemPrefab;
	public List<CLoopItemObject> itemsList;
	/// <summary>
	/// Number of data entries, with 1-based indices; while it is 0, Validate returns at once and
	/// the list neither grows nor shrinks.
	/// </summary>
	public int maxCount;
	public UIScrollView scrollView;
	public GameObject itemParent;
	public Transform poolParent;
	/// <summary>
	/// Always the head of itemsList; its visibility decides whether Validate grows the list toward
	/// lower indices or drops the head.
	/// </summary>
	private CLoopItemObject firstItem;
	public CLoopScrollView.DelegateHandler OnItemInit;
	public CLoopScrollView.DelegateHandler OnItemRecycle;
	/// <summary>
	/// Pool of parked items; GetItemFromLoop takes from it before creating new widgets.
	/// </summary>
	private Queue<CLoopItemObject> itemLoop = new Queue<CLoopItemObject>();
	public CLoopScrollView.ArrangeDirection arrangeDirection = CLoopScrollView.ArrangeDirection.Up_to_Down;
	public int rowNum = 5;
	/// <summary>
	/// Upper bound on live items; Validate trims the tail above it and fills the tail up to it.
	/// </summary>
	public int maxRowNum = 15;
	public Vector3 itemStartPos = Vector3.zero;
	/// <summary>
	/// Step between neighbouring items: height is used for vertical movement and width for
	/// horizontal movement.
	/// </summary>
	public int height;
	public int width;
	/// <summary>
	/// When it differs from string.Empty, every placed index (AddToFront, AddToBack, GotoIndex) is
	/// sent as a string event under this ID.
	/// </summary>
	public string eventID;
	/// <summary>
	/// Receives the item's data index and its transform.
	/// </summary>
	public delegate void DelegateHandler(int count, Transform item);
	private void Awake()
	{
		if (this.itemPrefab == null || this.scrollView == null || this.itemParent == null)
		{
			Debug.LogError("Ui_LoopScrollView.Awake() 有属性没有在inspector中赋值");
		}
		if (this.arrangeDirection == CLoopScrollView.ArrangeDirection.Up_to_Down || this.arrangeDirection == CLoopScrollView.ArrangeDirection.Down_to_Up)
		{
			this.scrollView.movement = UIScrollView.Movement.Vertical;
		}
		else
		{
			this.scrollView.movement = UIScrollView.Movement.Horizontal;
		}
	}
	private void Update()
	{
		this.Validate();
	}
	/// <summary>
	/// Pools every live item but leaves them active, and zeroes maxCount so Validate stops while
	/// disabled.
	/// </summary>
	private void OnDisable()
	{
		this.maxCount = 0;
		this.Clear(false);
	}
	/// <summary>
	/// Runs every frame and changes at most one item at the head per call, so scrolling far ahead
	/// of the list is caught up over several frames.
	/// </summary>
	private void Validate()
	{
		if (this.maxCount == 0)
		{
			return;
		}
		// An empty list is seeded with index 1 as its head.
		if (this.itemsList == null || this.itemsList.Count == 0)
		{
			this.itemsList = new List<CLoopItemObject>();
			CLoopItemObject itemFromLoop = this.GetItemFromLoop();
			this.InitItem(itemFromLoop, 1);
			this.firstItem = itemFromLoop;
			this.itemsList.Add(itemFromLoop);
		}
		// If no live item is visible (for example, the panel is hidden), the list is left
		// untouched.
		bool noneVisible = true;
		for (int i = 0; i < this.itemsList.Count; i++)
		{
			if (this.itemsList[i].widget.isVisible)
			{
				noneVisible = false;
			}
        }
        if(noneVisible == true)
        {
            return;
        }
		if (this.firstItem.widget.isVisible)
		{
            // Example: the head has index 5 and is visible, so index 4 is placed one step before
            // it and becomes the new head.
            if (this.firstItem.dataIndex > 1)
			{
				CLoopItemObject newItem = this.GetItemFromLoop();
				this.AddToFront(this.firstItem, newItem, this.firstItem.dataIndex - 1);
				newItem.nextObj = this.itemsList[0];
				this.itemsList[0].preObj = newItem;
				this.itemsList.Insert(0, newItem);
				this.firstItem = newItem;
			}
            else if (this.firstItem.dataIndex == 1 && this.itemsList.Count == 1)
            {
                for(int i = 2;i<=maxRowNum;i++)
                {
                    if(i <= maxCount)
                    {
                        CLoopItemObject newItem = this.GetItemFromLoop();
                        this.itemsList[this.itemsList.Count - 1].nextObj = newItem;
                        newItem.preObj = this.itemsList[this.itemsList.Count - 1];
                        this.AddToBack(this.itemsList[this.itemsList.Count - 1], newItem, i);
                        this.itemsList.Add(newItem);
                    }
                    
                }
            }
			// Trims from the tail: with 16 items and maxRowNum 15, the last item is recycled.
			int excess = this.itemsList.Count - this.maxRowNum;
			for (int i = 1; i <= excess; i++)
			{
                if(i <= maxCount)
                {
                    CLoopItemObject item = this.itemsList[this.itemsList.Count - 1];
                    item.Delete();
                    this.itemsList.Remove(item);
                    this.PutItemToLoop(item);
                }
				
			}
		}
		else
		{
			// The head and the item after it have both left view, so the head is recycled and the
			// second item becomes the head.
			if (this.firstItem.nextObj != null && !this.firstItem.nextObj.widget.isVisible)
			{
				this.firstItem.Delete();
				this.itemsList.Remove(this.firstItem);
				this.PutItemToLoop(this.firstItem);
				this.firstItem = this.itemsList[0];
			}
			// Appends after the last item until maxRowNum is reached or the last index equals
			// maxCount.
			int missing = this.maxRowNum - this.itemsList.Count;
			for (int i = 1; i <= missing; i++)
			{
				CLoopItemObject lastItem = this.itemsList[this.itemsList.Count - 1];
				if (lastItem.dataIndex + 1 <= this.maxCount)
				{
					CLoopItemObject newItem = this.GetItemFromLoop();
					lastItem.nextObj = newItem;
					newItem.preObj = lastItem;
					this.AddToBack(lastItem, newItem, lastItem.dataIndex + 1);
					this.itemsList.Add(newItem);
				}
			}
		}
	}
	/// <summary>
	/// Clear zeroes maxCount, so the count is set after it; Validate then seeds index 1
	/// immediately.
	/// </summary>
	public void Init(int count, CLoopScrollView.DelegateHandler onItemInitCallback, CLoopScrollView.DelegateHandler onItemRecycle)
	{
		this.OnItemInit = onItemInitCallback;
		this.OnItemRecycle = onItemRecycle;
		this.Clear(true);
		this.maxCount = count;
		this.Validate();
	}
    /// <summary>
    /// Seeds the list at pIndex instead of 1; Validate then fills forward from there, and later
    /// frames grow the list backward while the head is visible.
    /// </summary>
    public void GotoIndex(int pIndex,int pMaxCount)
    {
        this.Clear(true);
        this.maxCount = pMaxCount;
        CLoopItemObject itemFromLoop = this.GetItemFromLoop();
        this.InitItem(itemFromLoop, pIndex);
        this.firstItem = itemFromLoop;
        if (this.itemsList == null)
        {
            this.itemsList = new List<CLoopItemObject>();
        }
        this.itemsList.Add(itemFromLoop);
        
        this.Validate();
        if (eventID != string.Empty)
        {
            CMonUIManager.getInstance().sendEvent(eventID, null, pIndex.ToString(), string.Empty);
        }
    }
	/// <summary>
	/// Assumes the prefab root carries a UIWidget, and new items are parented under itemParent.
	/// </summary>
	private CLoopItemObject CreateItem()
	{
		GameObject go = NGUITools.AddChild(this.itemParent, this.itemPrefab);
		UIWidget widget = go.GetComponent<UIWidget>();
		CLoopItemObject item = new CLoopItemObject();
		item.widget = widget;
		go.SetActive(true);
		item.widget.transform.localScale = Vector3.one;
		return item;
	}
	/// <summary>
	/// The position is reset to itemStartPos after the callback; AddToFront and AddToBack then
	/// overwrite it relative to a neighbour.
	/// </summary>
	private void InitItem(CLoopItemObject item, int dataIndex)
	{
		item.dataIndex = dataIndex;
		item.widget.name = "item" + dataIndex;
		if (this.OnItemInit != null)
		{
			this.OnItemInit(dataIndex, item.widget.transform);
		}
		item.widget.transform.localPosition = this.itemStartPos;
	}
	/// <summary>
	/// Up_to_Down places the new item one height above its neighbour: with height 100 and a
	/// neighbour at y -200, it lands at y -100. Left_to_Right places it one width to the left.
	/// </summary>
	private void AddToFront(CLoopItemObject priorItem, CLoopItemObject newItem, int newIndex)
	{
        if (eventID != string.Empty)
        {
            CMonUIManager.getInstance().sendEvent(eventID, null, newIndex.ToString(), string.Empty);
        }
		this.InitItem(newItem, newIndex);
        
		if (this.scrollView.movement == UIScrollView.Movement.Vertical)
		{
            float offset = this.height;
			if (this.arrangeDirection == CLoopScrollView.ArrangeDirection.Down_to_Up)
			{
				offset *= -1f;
			}
			newItem.widget.transform.localPosition = priorItem.widget.cachedTransform.localPosition + new Vector3(0f, offset, 0f);
		}
		else
		{
			float offset = this.width;
			if (this.arrangeDirection == CLoopScrollView.ArrangeDirection.Right_to_Left)
			{
				offset *= -1f;
			}
			newItem.widget.transform.localPosition = priorItem.widget.cachedTransform.localPosition - new Vector3(offset, 0f, 0f);
		}
	}
	/// <summary>
	/// Mirror of AddToFront: Up_to_Down places the new item one height below its neighbour, and
	/// Left_to_Right places it one width to the right.
	/// </summary>
	private void AddToBack(CLoopItemObject backItem, CLoopItemObject newItem, int newIndex)
	{
        if (eventID != string.Empty)
        {
            CMonUIManager.getInstance().sendEvent(eventID, null, newIndex.ToString(), string.Empty);
        }
		this.InitItem(newItem, newIndex);
		if (this.scrollView.movement == UIScrollView.Movement.Vertical)
		{
            float offset = height;
			if (this.arrangeDirection == CLoopScrollView.ArrangeDirection.Down_to_Up)
			{
				offset *= -1f;
			}
            newItem.widget.transform.localPosition = backItem.widget.cachedTransform.localPosition - new Vector3(0f, offset, 0f);
		}
		else
		{
			float offset = this.width;
			if (this.arrangeDirection == CLoopScrollView.ArrangeDirection.Right_to_Left)
			{
				offset *= -1f;
			}
			newItem.widget.transform.localPosition = backItem.widget.cachedTransform.localPosition + new Vector3(offset, 0f, 0f);
		}
	}
	/// <summary>
	/// Pooled items are preferred; either way the item is reparented, rescaled and activated, and
	/// its UIDragScrollView, which the prefab must have, is bound to this scroll view if unset.
	/// </summary>
	private CLoopItemObject GetItemFromLoop()
	{
		CLoopItemObject item;
		if (this.itemLoop.Count > 0)
		{
			item = this.itemLoop.Dequeue();
		}
		else
		{
			item = this.CreateItem();
		}
		item.widget.transform.parent = this.itemParent.transform;
		item.widget.transform.localScale = Vector3.one;
		UIDragScrollView dragScrollView = item.widget.GetComponent<UIDragScrollView>();
		if (dragScrollView.scrollView == null)
		{
			dragScrollView.scrollView = this.scrollView;
		}
		item.widget.gameObject.SetActive(true);
		return item;
	}
	/// <summary>
	/// OnItemRecycle still sees the old data index; after the callback the index becomes -1.
	/// </summary>
	private void PutItemToLoop(CLoopItemObject item)
	{
		item.Delete();
		item.widget.transform.parent = this.poolParent;
		this.itemLoop.Enqueue(item);
		if (this.OnItemRecycle != null)
		{
			this.OnItemRecycle(item.dataIndex, item.widget.transform);
		}
		item.dataIndex = -1;
	}
	/// <summary>
	/// Zeroing maxCount keeps Validate from refilling the list; deactivate chooses whether items
	/// are also hidden.
	/// </summary>
	public void Clear(bool deactivate = true)
	{
		this.maxCount = 0;
		if (this.itemsList != null && this.itemsList.Count > 0)
		{
			// i-- followed by i++ keeps i at 0, so the loop always takes the first element and
			// runs until the list is empty.
			for (int i = 0; i < this.itemsList.Count; i--, i++)
			{
                if (deactivate) this.itemsList[0].widget.gameObject.SetActive(false);
                this.PutItemToLoop(this.itemsList[0]);
                itemsList.RemoveAt(0);
			}
		}
	}

    /// <summary>
    /// Hides live and pooled items without pooling them or changing maxCount.
    /// </summary>
    public void SetEnDisable() 
    {
        if (this.itemsList != null && this.itemsList.Count > 0)
        {
            for (int i = 0; i < this.itemsList.Count; i++)
            {
                this.itemsList[i].widget.gameObject.SetActive(false);
            }
        }

        ///loop list处理
        foreach (CLoopItemObject item_Loop in this.itemLoop)
{
    item_Loop.widget.gameObject.SetActive(false);
}

    }
}
