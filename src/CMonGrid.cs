/*
 * Builds a grid of m_nSize copies of itemPrefab as children of this object. Each copy is named
 * with a 1-based suffix, and that name is also written to its UIButton.btnKey. checkItem adds or
 * destroys tail items to match m_nSize, and setItemPlace puts each item in a row-major grid that
 * can also be split into pages laid side by side. initData rebuilds the grid when the count
 * differs. The two context-menu entries run initData or re-place the items from the inspector, and
 * ExecuteInEditMode lets this run in edit mode too.
 */
using UnityEngine;
using System.Collections.Generic;

[ExecuteInEditMode]
public class CMonGrid : MonoBehaviour
{
    public enum EExtendType
    {
        ExtendType_Row,
        ExtendType_Column
    };
    [SerializeField]
    private GameObject m_sItemFileName;
    [SerializeField]
    private int m_nBaseX = 0;//left-top
    [SerializeField]
    private int m_nBaseY = 0;
    /// <summary>
    /// Temporary template that addItem creates and destroys on each call.
    /// </summary>
    private GameObject m_goFirst = null;
    [SerializeField]
    [Range(0, 65535)]
    private int m_nItemWidth = 116;
    [SerializeField]
    [Range(0, 65535)]
    private int m_nItemHeight = 116;
    [SerializeField]
    [Range(0, 65535)]
    private int m_nSpaceRow = 32;
    [SerializeField]
    [Range(0, 65535)]
    private int m_nSpaceColumn = 10;
    /// <summary>
    /// Target item count that checkItem enforces.
    /// </summary>
    [SerializeField]
    private int m_nSize = 1;
    private List<GameObject> m_lstItems = new List<GameObject>();
    [SerializeField]
    private int m_nLineCount = 5;
    [SerializeField]
    private int m_nOnePage = 20;
    [SerializeField]
    private float m_nScale = 1;

    /// <summary>
    /// addItem takes its first new item from here before cloning the template.
    /// </summary>
    private List<GameObject> m_lstGameObjectPool = new List<GameObject>();

    private float m_fScaleW = 1.0f;
    private float m_fScaleH = 1.0f;

    /// <summary>
    /// Removes and destroys from the tail; the count is clamped to the list size.
    /// </summary>
    private void delItem(int count)
    {
        int delCount = Mathf.Min(m_lstItems.Count, count);

        lock (m_lstItems)
        {
            for (int i = 0; i < delCount; ++i)
            {
                GameObject go = m_lstItems[m_lstItems.Count - 1];
                m_lstItems.RemoveAt(m_lstItems.Count - 1);
                Destroy(go);
            }
        }
    }

    private void addItem(int count)
    {
        GameObject goParent = gameObject;

        if (goParent)
        {
            if (itemPrefab == null)
            {
                Debug.LogError("No Grid Prefab!");
                return;
            }
            // A fresh template copy is created on every call and destroyed once the items are made.
            // Its "_1" suffix is what item names are derived from.
            m_goFirst = GameObject.Instantiate(itemPrefab);
            m_goFirst.name = m_goFirst.name + "_1";

            lock (m_lstItems)
            {
                GameObject go;
                // Only the first new item can come from the pool, and the rest are cloned from
                // that first item.
                if (m_lstGameObjectPool.Count > 0)
                {
                    go = m_lstGameObjectPool[0];
                    m_lstGameObjectPool.RemoveAt(0);
                }
                else
                {
                    go = GameObject.Instantiate(m_goFirst);
                }

                if (go != null)
                {
                    UIButton btn;
                    // With 3 items already present, the template name "Cell_1" gives "Cell_4".
                    go.name = m_goFirst.name.Replace("_1", "_" + (m_lstItems.Count + 1));
                    // The prefab root must carry a UIButton.
                    btn = go.GetComponent<UIButton>();
                    btn.btnKey = go.name;
                    m_lstItems.Add(go);
                    go.transform.SetParent(goParent.transform);
                    setItemPlace(m_lstItems.Count - 1);

                    for (int i = 1; i < count; ++i)
                    {
                        GameObject goNew = GameObject.Instantiate(go);
                        goNew.name = m_goFirst.name.Replace("_1", "_" + (m_lstItems.Count + 1));
                        btn = goNew.GetComponent<UIButton>();
                        btn.btnKey = goNew.name;
                        m_lstItems.Add(goNew);
                        goNew.transform.SetParent(goParent.transform);
                        setItemPlace(m_lstItems.Count - 1);
                    }
                }
            }
            Destroy(m_goFirst);
        }
    }

    /// <summary>
    /// Example with defaults (5 per row, 20 per page, 116+32 wide, 116+10 high) and index 23:
    /// column 3 gives 444, page 1 adds 5*148=740, so x is base+1184; row (23%20)/5=0, so y is base.
    /// The divisions are integer divisions before Floor.
    /// </summary>
    private void setItemPlace(int index)
    {
        GameObject go = m_lstItems[index];

        Vector3 pos = new Vector3();

        if (go != null)
        {
            if (m_nOnePage > 0)
            {
                pos.x = m_nBaseX + Mathf.Floor(index % m_nLineCount) * (m_nItemWidth + m_nSpaceRow) + Mathf.Floor(index / m_nOnePage) * (m_nLineCount * (m_nItemWidth + m_nSpaceRow));
                pos.y = m_nBaseY - Mathf.Floor((index % m_nOnePage) / m_nLineCount) * (m_nItemHeight + m_nSpaceColumn);
            }
            else
            {
                // Unpaged example: index 7 gives column 2, so x is base+296, and row 1, so y is
                // base-126.
                pos.x = m_nBaseX + Mathf.Floor(index % m_nLineCount) * (m_nItemWidth + m_nSpaceRow);
                pos.y = m_nBaseY - Mathf.Floor(index / m_nLineCount) * (m_nItemHeight + m_nSpaceColumn);
            }

            go.transform.localPosition = pos;
            go.transform.localScale = new Vector3(m_fScaleW, m_fScaleH, 1f);
        }
    }

    public void updateAllItemPlace()
    {
        lock (m_lstItems)
        {
            int count = m_lstItems.Count;

            for (int i = 0; i < count; ++i)
            {
                setItemPlace(i);
            }
        }
    }
    ///properties
    public int size
    {
        get { return m_nSize; }
        set
        {
            m_nSize = value;
        }
    }

    public int lineCount
    {
        get { return m_nLineCount; }
        set
        {
            m_nLineCount = value;
        }

    }

    public int itemWidth
    {

        get { return m_nItemWidth; }
        set
        {
            m_nItemWidth = value;
        }
    }

    public int itemHeight
    {

        get { return m_nItemHeight; }
        set
        {
            m_nItemHeight = value;
        }
    }

    public int spaceRow
    {
        get { return m_nSpaceRow; }
        set
        {
            m_nSpaceRow = value;
        }
    }

    public int spaceColumn
    {
        get { return m_nSpaceColumn; }
        set
        {
            m_nSpaceColumn = value;
        }
    }
    public GameObject itemPrefab
    {
        get { return m_sItemFileName; }
        set
        {
            m_sItemFileName = value;
        }
    }

    public int baseX
    {
        get { return m_nBaseX; }
        set
        {
            m_nBaseX = value;
        }
    }

    public int baseY
    {
        get { return m_nBaseY; }
        set
        {
            m_nBaseY = value;
        }
    }

    public float scale
    {
        get { return m_nScale; }
        set
        {
            m_nScale = value;
        }
    }

    public int onePage
    {
        get { return m_nOnePage; }
        set
        {
            m_nOnePage = value;
        }
    }

    /// <summary>
    /// A positive surplus destroys tail items; a negative surplus adds that many new items.
    /// </summary>
    private void checkItem()
    {
        int surplus = m_lstItems.Count - m_nSize;

        if (surplus > 0)
        {
            //remove item
            delItem(surplus);
        }
        else if (surplus < 0)
        {
            //add item
            addItem(Mathf.Abs(surplus));
        }
    }

    /// <summary>
    /// Replaces the list only when its count differs from m_nSize. Old entries are destroyed, and
    /// checkItem then adds all m_nSize items.
    /// </summary>
    public void initData()
    {
        if (m_lstItems == null || m_lstItems.Count != m_nSize)
        {
            if (m_lstItems != null)
            {
                delItem(m_lstItems.Count);
            }
            m_lstItems = new List<GameObject>();
            size = m_nSize;
            checkItem();
            updateAllItemPlace();
        }
    }

    public List<GameObject> lstItems
    {
        get { return m_lstItems; }
    }

    /// <summary>
    /// Does nothing when the item count already equals size; use ResetPlace to re-lay out existing
    /// items.
    /// </summary>
    [ContextMenu("ResetAll")]
    public void resetAll()
    {
        initData();
    }

    [ContextMenu("ResetPlace")]
    public void resetPlace()
    {
        updateAllItemPlace();
    }
}
