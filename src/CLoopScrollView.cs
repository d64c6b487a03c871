using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[SLua.CustomLuaClass]
public class CLoopScrollView : MonoBehaviour
{
	public enum ArrangeDirection
	{
		Left_to_Right,
		Right_to_Left,
		Up_to_Down,
		Down_to_Up,
	}
	public GameObject itemPrefab;
	public List<CLoopItemObject> itemsList;
	public int maxCount;
	public UIScrollView scrollView;
	public GameObject itemParent;
	public Transform poolParent;
	private CLoopItemObject firstItem;
	public CLoopScrollView.DelegateHandler OnItemInit;
	public CLoopScrollView.DelegateHandler OnItemRecycle;
	private Queue<CLoopItemObject> itemLoop = new Queue<CLoopItemObject>();
	public CLoopScrollView.ArrangeDirection arrangeDirection = CLoopScrollView.ArrangeDirection.Up_to_Down;
	public int rowNum = 5;
	public int maxRowNum = 15;
	public Vector3 itemStartPos = Vector3.zero;
	public int height;
	public int width;
	public string eventID;
	public delegate void DelegateHandler(int count, Transform item);
	private void Awake()
	{
		if (this.itemPrefab == null || this.scrollView == null || this.itemParent == null)
		{
			Debug.LogError("Ui_LoopScrollView.Awake() 有属性没有在inspector中赋值");
		}
		// The arrange direction decides the scroll axis; AddToFront and AddToBack later read
		// scrollView.movement to choose which offset to apply.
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
	private void OnDisable()
	{
		this.maxCount = 0;
		this.Clear(false);
	}
	/// <summary>
	/// Runs every frame. With maxCount 0 it does nothing; otherwise it seeds index 1 if the list is
	/// empty, then grows or trims at the ends based on which widgets are visible.
	/// </summary>
	private void Validate()
	{
		if (this.maxCount == 0)
		{
			return;
		}
		if (this.itemsList == null || this.itemsList.Count == 0)
		{
			this.itemsList = new List<CLoopItemObject>();
			CLoopItemObject itemFromLoop = this.GetItemFromLoop();
			this.InitItem(itemFromLoop, 1);
			this.firstItem = itemFromLoop;
			this.itemsList.Add(itemFromLoop);
		}
		bool flag = true;
		for (int i = 0; i < this.itemsList.Count; i++)
		{
			if (this.itemsList[i].widget.isVisible)
			{
				flag = false;
			}
        }
        // If no item is visible the window has scrolled away entirely, so it is left alone rather
        // than rebuilt.
        if(flag == true)
        {
            return;
        }
		// The first item being visible means the user is at or near the top, so an earlier index
		// is prepended or the window is filled out from index 1.
		if (this.firstItem.widget.isVisible)
		{
            if (this.firstItem.dataIndex > 1)
			{
				CLoopItemObject itemFromLoop2 = this.GetItemFromLoop();
				this.AddToFront(this.firstItem, itemFromLoop2, this.firstItem.dataIndex - 1);
				itemFromLoop2.nextObj = this.itemsList[0];
				this.itemsList[0].preObj = itemFromLoop2;
				this.itemsList.Insert(0, itemFromLoop2);
				this.firstItem = itemFromLoop2;
			}
            else if (this.firstItem.dataIndex == 1 && this.itemsList.Count == 1)
            {
                for(int i = 2;i<=maxRowNum;i++)
                {
                    if(i <= maxCount)
                    {
                        CLoopItemObject itemFromLoop2 = this.GetItemFromLoop();
                        this.itemsList[this.itemsList.Count - 1].nextObj = itemFromLoop2;
                        itemFromLoop2.preObj = this.itemsList[this.itemsList.Count - 1];
                        this.AddToBack(this.itemsList[this.itemsList.Count - 1], itemFromLoop2, i);
                        this.itemsList.Add(itemFromLoop2);
                    }
                    
                }
            }
			// Trims from the back so the list never exceeds maxRowNum after a prepend.
			int num = this.itemsList.Count - this.maxRowNum;
			for (int i = 1; i <= num; i++)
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
			// The first item has scrolled out and so has its successor, so it is recycled and the
			// next item becomes first.
			if (this.firstItem.nextObj != null && !this.firstItem.nextObj.widget.isVisible)
			{
				this.firstItem.Delete();
				this.itemsList.Remove(this.firstItem);
				this.PutItemToLoop(this.firstItem);
				this.firstItem = this.itemsList[0];
			}
			// Refills the back up to maxRowNum without passing maxCount.
			int num2 = this.maxRowNum - this.itemsList.Count;
			for (int i = 1; i <= num2; i++)
			{
				CLoopItemObject cLoopItemObject = this.itemsList[this.itemsList.Count - 1];
				if (cLoopItemObject.dataIndex + 1 <= this.maxCount)
				{
					CLoopItemObject itemFromLoop3 = this.GetItemFromLoop();
					cLoopItemObject.nextObj = itemFromLoop3;
					itemFromLoop3.preObj = cLoopItemObject;
					this.AddToBack(cLoopItemObject, itemFromLoop3, cLoopItemObject.dataIndex + 1);
					this.itemsList.Add(itemFromLoop3);
				}
			}
		}
	}
	/// <summary>
	/// Clear resets maxCount to 0, so count must be set after it; Validate then builds the window
	/// at once rather than on the next frame.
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
    /// Rebuilds the window starting at pIndex instead of 1; Validate then extends it backwards and
    /// forwards from there.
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
	private CLoopItemObject CreateItem()
	{
		GameObject gameObject = NGUITools.AddChild(this.itemParent, this.itemPrefab);
		UIWidget component = gameObject.GetComponent<UIWidget>();
		CLoopItemObject cLoopItemObject = new CLoopItemObject();
		cLoopItemObject.widget = component;
		gameObject.SetActive(true);
		cLoopItemObject.widget.transform.localScale = Vector3.one;
		return cLoopItemObject;
	}
	private void InitItem(CLoopItemObject item, int dataIndex)
	{
		item.dataIndex = dataIndex;
		// The widget name carries the data index, so callbacks can identify the row by name.
		item.widget.name = "item" + dataIndex;
		if (this.OnItemInit != null)
		{
			this.OnItemInit(dataIndex, item.widget.transform);
		}
		// The position is reset here; AddToFront and AddToBack overwrite it with an offset from
		// the neighbouring item.
		item.widget.transform.localPosition = this.itemStartPos;
	}
	private void AddToFront(CLoopItemObject priorItem, CLoopItemObject newItem, int newIndex)
	{
        if (eventID != string.Empty)
        {
            CMonUIManager.getInstance().sendEvent(eventID, null, newIndex.ToString(), string.Empty);
        }
		this.InitItem(newItem, newIndex);
        
		if (this.scrollView.movement == UIScrollView.Movement.Vertical)
		{
            // A front item sits one height above the prior item in local space, or below it for
            // Down_to_Up.
            float _offset = this.height;
			if (this.arrangeDirection == CLoopScrollView.ArrangeDirection.Down_to_Up)
			{
				_offset *= -1f;
			}
			newItem.widget.transform.localPosition = priorItem.widget.cachedTransform.localPosition + new Vector3(0f, _offset, 0f);
		}
		else
		{
			float _offset = this.width;
			if (this.arrangeDirection == CLoopScrollView.ArrangeDirection.Right_to_Left)
			{
				_offset *= -1f;
			}
			newItem.widget.transform.localPosition = priorItem.widget.cachedTransform.localPosition - new Vector3(_offset, 0f, 0f);
		}
	}
	private void AddToBack(CLoopItemObject backItem, CLoopItemObject newItem, int newIndex)
	{
        if (eventID != string.Empty)
        {
            CMonUIManager.getInstance().sendEvent(eventID, null, newIndex.ToString(), string.Empty);
        }
		this.InitItem(newItem, newIndex);
		if (this.scrollView.movement == UIScrollView.Movement.Vertical)
		{
            float _offset = height;
			if (this.arrangeDirection == CLoopScrollView.ArrangeDirection.Down_to_Up)
			{
				_offset *= -1f;
			}
            newItem.widget.transform.localPosition = backItem.widget.cachedTransform.localPosition - new Vector3(0f, _offset, 0f);
		}
		else
		{
			float _offset = this.width;
			if (this.arrangeDirection == CLoopScrollView.ArrangeDirection.Right_to_Left)
			{
				_offset *= -1f;
			}
			newItem.widget.transform.localPosition = backItem.widget.cachedTransform.localPosition + new Vector3(_offset, 0f, 0f);
		}
	}
	private CLoopItemObject GetItemFromLoop()
	{
		CLoopItemObject cLoopItemObject;
		if (this.itemLoop.Count > 0)
		{
			cLoopItemObject = this.itemLoop.Dequeue();
		}
		else
		{
			cLoopItemObject = this.CreateItem();
		}
		// Pooled items sit under poolParent, so they are reparented before reuse.
		cLoopItemObject.widget.transform.parent = this.itemParent.transform;
		cLoopItemObject.widget.transform.localScale = Vector3.one;
		UIDragScrollView component = cLoopItemObject.widget.GetComponent<UIDragScrollView>();
		if (component.scrollView == null)
		{
			component.scrollView = this.scrollView;
		}
		cLoopItemObject.widget.gameObject.SetActive(true);
		return cLoopItemObject;
	}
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
	public void Clear(bool pParent = true)
	{
		this.maxCount = 0;
		if (this.itemsList != null && this.itemsList.Count > 0)
		{
			// The i--, i++ pair leaves i at 0, so the loop runs until the list is empty, always
			// taking element 0.
			for (int i = 0; i < this.itemsList.Count; i--, i++)
			{
                if (pParent) this.itemsList[0].widget.gameObject.SetActive(false);
                this.PutItemToLoop(this.itemsList[0]);
                itemsList.RemoveAt(0);
			}
		}
	}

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
