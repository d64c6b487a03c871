/*
 * Drives two CMeshRenderSlider bars from one value: the head bar follows it at once, and the back
 * bar jumps up with it or to zero but otherwise eases down toward it each frame.
 */
using UnityEngine;
using SLua;

[CustomLuaClassAttribute]
public class CMeshRenderSliderProcess : MonoBehaviour {
    public CMeshRenderSlider headBlood;
    public CMeshRenderSlider backBlood;

    public float strength = 1f;

    private float mValue;
    public float value {
        get
        {
            return mValue;
        }
        set
        {
            mValue = value;
            UpdateHead();
            UpdateBack();
        }
    }

    void Start () {
        if (headBlood == null || backBlood == null) {
            enabled = false;
            return;
        }
    }

    private void UpdateHead()
    {
        if (headBlood.value != value) {
            headBlood.value = value;
        }
    }

    void UpdateBack()
    {
        if (value <= 0) {
            backBlood.value = 0f;
        } else if (value > backBlood.value) {
            backBlood.value = value;
        }
    }

    void Update () {
        if (backBlood.value != value) {
            // Each frame closes strength times frame time of the gap; e.g. strength 1 at 60 fps
            // closes about 1/60 of it, so the back bar trails a drop.
            backBlood.value = Mathf.Lerp(backBlood.value, value, strength * Time.deltaTime);
        }
    }

    [ContextMenu("Value 0")]
    void SetValueZero()
    {
        this.value = 0f;
    }

    [ContextMenu("Value 0.5")]
    void SetValueHalf()
    {
        this.value = 0.5f;
    }

    [ContextMenu("Value 1")]
    void SetValueOne()
    {
        this.value = 1f;
    }
}
