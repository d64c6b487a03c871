/*
 * Ties each toggle in a sibling group to a slice of a horizontal scroll bar. Start collects the
 * enabled, active sibling toggles and gives this one an index, a bar range it owns and a target
 * bar value. Clicking a selected toggle animates the bar to that target unless another toggle is
 * already animating. Otherwise, Update turns the toggle on only while the bar value is inside its
 * range.
 */
using UnityEngine;
using System.Collections.Generic;

public class CToggleScrollNew : MonoBehaviour {

    public UIScrollView scrollView;
    public int index;
    public float ratMin;
    public float ratMax;
    public float targetPro;
    public bool isActive;

    private bool mIsClick;
    private UIToggle mToggle;
    private List<CToggleScrollNew> mToggleScrollList;
    private bool mIsInited;

	// Use this for initialization
	void Start () {
        mToggle = GetComponent<UIToggle>();

        if (mToggle == null)
        {
            DB.LogError("No UIToggle in this gameObject!");
            return;
        }

        if (scrollView == null)
        {
            DB.LogError("No UIScrollView object reference!");
            return;
        }

        mToggleScrollList = new List<CToggleScrollNew>();
        Transform parentTran = transform.parent;
        for (int i = 0; i < parentTran.childCount; ++i)
        {
            Transform child = parentTran.GetChild(i);
            UIToggle uiToggle = child.GetComponent<UIToggle>();
            if (uiToggle != null && uiToggle.enabled && uiToggle.gameObject.activeSelf)
            {
                CToggleScrollNew ctsn = child.GetComponent<CToggleScrollNew>();
                // The index comes from the order of this list, which follows the sibling order of
                // qualifying toggles.
                mToggleScrollList.Add(ctsn);
            }
        }
        index = mToggleScrollList.IndexOf(this);
        // With 4 toggles, index 2 owns (0.5, 0.75] and targets 2/3. OnClick returns early for a
        // single toggle, where the target would divide by zero.
        ratMin = 1f / mToggleScrollList.Count * index;
        ratMax = 1f / mToggleScrollList.Count * (index + 1);
        targetPro = 1f / (mToggleScrollList.Count - 1) * index;
	}

    void OnClick()
    {
        if (mToggleScrollList.Count == 1)
        {
            return;
        }

        if (mToggle.value && mIsClick == false)
        {
            bool isOtherMoving = false;
            for (int i = 0; i < mToggleScrollList.Count; ++i)
            {
                // Toggles are compared by index; any other toggle still animating blocks a new
                // click.
                if (mToggleScrollList[i].index != index && mToggleScrollList[i].mIsClick == true)
                {
                    isOtherMoving = true;
                }
            }

            if (isOtherMoving == false)
            {
                mIsClick = true;
            }
        }
    }
	
	// Update is called once per frame
	void Update () {
        if (!mIsInited)
        {
            mIsInited = true;
            scrollView.ResetPosition();
        }
        
        float pro =  scrollView.horizontalScrollBar.value;

        if (mIsClick)
        {
            float value = NGUIMath.SpringLerp(pro, targetPro, 15f, Time.deltaTime);
            // Snaps to the target once within 0.001 and ends the animation.
            if (Mathf.Abs(pro - targetPro) < 0.001f)
            {
                mIsClick = false;
                value = targetPro;
            }
            scrollView.horizontalScrollBar.Set(value);
        }
        else
        {
            bool isToggle = false; 
            // The first toggle also owns 0 itself; the others exclude their lower bound so a
            // boundary value belongs to only one toggle.
            if (index == 0)
            {
                isToggle = (pro >= ratMin) && (pro <= ratMax);
            }
            else
            {
                isToggle = (pro > ratMin) && (pro <= ratMax);
            }
            if (mToggle.value != isToggle)
            {
                mToggle.value = isToggle;
            }
        }
        isActive = mToggle.value;
	}
}
