/*
 * Each frame, measures this object's x offset inside root and turns it into tLerp, which is 1 at
 * the centre and 0 at half of panelWidth or beyond. effectType then chooses which of panel depth,
 * scale, alpha and sideways offset follow tLerp.
 */
using UnityEngine;

public class CScrollEffect : MonoBehaviour {
    public enum EffectType 
    {
        All = 0,
        Depth = 1,
        Size = 2,
        Alpha = 3,
        Offset = 4
    }

    public EffectType effectType = EffectType.All;

	public float panelWidth = 0f;
	public Transform root = null;
	public UIPanel effectPanel;
	public Transform effectTransform;
	public float tLerp = 0f;

	public  Vector2 depthRange = Vector2.zero;
	public  Vector2 sizeXRange = Vector2.zero;
	public Vector2 sizeYRange = Vector2.zero;
	public  Vector2 alphaRange = Vector2.zero;
	/// <summary>
	/// x is used when the object is right of root's centre, y when it is left of it; both ease to 0
	/// at the centre.
	/// </summary>
	public Vector2 offestRange = Vector2.zero;//x :左移 y:右移

	/// <summary>
	/// Needs a UIPanel on this object and a child named "effect".
	/// </summary>
	void Start () {
        effectPanel = transform.GetComponent<UIPanel>();
		effectTransform = transform.Find("effect");
	}
	
	void Update () {
		float offSet = root.InverseTransformPoint(transform.position).x;
		// With panelWidth 400 and an offset of 50, tLerp is 1 - 50/200 = 0.75; any offset of 200
		// or more gives 0.
		tLerp = 1f - Mathf.Min(1f, Mathf.Abs(offSet)/(panelWidth/2f));
        if (effectType == EffectType.All)
        {
            effect_Depth(tLerp);
            effect_Size(tLerp);
            effect_Alpha(tLerp);
            effect_Offset(tLerp, offSet);
        }
        else if (effectType == EffectType.Depth)
        {
            effect_Depth(tLerp);
        }
        else if (effectType == EffectType.Size)
        {
            effect_Size(tLerp);
        }
        else if (effectType == EffectType.Alpha)
        {
            effect_Alpha(tLerp);
        }
        else if (effectType == EffectType.Offset)
        {
            effect_Offset(tLerp, offSet);
        }
	}

	void effect_Depth(float t)
	{
		// The cast to int truncates the interpolated depth.
		effectPanel.depth = (int)Mathf.Lerp(depthRange.x,depthRange.y,t);
	}

	void effect_Size(float t)
	{
		effectTransform.localScale = new Vector3(Mathf.Lerp(sizeXRange.x,sizeXRange.y,t),Mathf.Lerp(sizeYRange.x,sizeYRange.y,t),1f);
	}

	void effect_Alpha(float t)
	{
		effectPanel.alpha = Mathf.Lerp(alphaRange.x,alphaRange.y,t);
	}

	void effect_Offset(float t,float xOffset)
	{
		// At an offset of exactly zero, neither branch runs and the previous position stays.
		if(xOffset > 0f)
		{
			effectTransform.localPosition = new Vector3(Mathf.Lerp(offestRange.x,0f,t),0f,0f);
		}
		if(xOffset < 0f)
		{
			effectTransform.localPosition = new Vector3(Mathf.Lerp(offestRange.y,0f,t),0f,0f);
		}
	}
}
