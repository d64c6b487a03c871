/*
 * Shows floating combat numbers above avatars. Add parses the value, takes a label from a pool,
 * projects the avatar's head position into the UI, picks a curve set, font and size by type and by
 * whether the avatar is the local player, then queues it. Update releases at most one queued entry
 * per frame and animates offset, alpha and scale from real time since release. Expired entries go
 * back to the pool, and the component disables itself once nothing is queued or playing. Start
 * must run first: it caches cameras and curve end times and begins async font loads, so fonts stay
 * null until their callbacks arrive.
 */
using UnityEngine;
using System.Collections.Generic;
using SLua;

//text on hero damage
public class CFollowBlood : MonoBehaviour
{
	/// <summary>
	/// One pooled floating label; time is when its animation started, and the curve fields are
	/// references copied from one of the A, B or C sets.
	/// </summary>
	protected class Entry
	{
		public Transform transform;
		public UILabel label;
		public Vector3 targetPos;
		public float offset;
		public uint uid;
		public float time;
		public int type;
		public bool isSelf;
		
		public AnimationCurve curveOffsetCur;
		public AnimationCurve curveAlphaCur;
		public AnimationCurve curveScalesCur;
		public float curveOffsetEnd;
		public float curveAlphaEnd;
		public float curveScaleEnd;
	}
	/// <summary>
	/// Scratch field written by getFont on every call, not a persistent choice.
	/// </summary>
	[HideInInspector, SerializeField]  UIFont font;
	
	/// <summary>
	/// Static, so every instance shares the cameras cached by the last Start to run.
	/// </summary>
	static Camera gameCamera;
	static Camera uiCamera;
	
	public string fontSelf;
	public string fontSelfGreen;
	public string fontOther;
	public string fontPrestige;
	public string fontCrit;
	public string fontSkill;
	
	public int fontSize = 30;
	public int specialfontSize = 40;
	public int skillfontSize = 40;

	public Transform followContainer;
	public GameObject mFollowClone;
	
	/// <summary>
	/// Set A animates the local player's entries; set C is used for type 0, bits 2 or 8, or a zero
	/// value; set B otherwise. The default offset curve rises from 0 to 40 local units over one
	/// second.
	/// </summary>
	public AnimationCurve curveOffsetCurA = new AnimationCurve (new Keyframe(0f, 0f), new Keyframe(1f, 40f));
	public AnimationCurve curveAlphaCurA  = new AnimationCurve (new Keyframe(1f, 1f), new Keyframe(1f, 0f));
	public AnimationCurve curveScaleCurA  = new AnimationCurve (new Keyframe(0f, 0f), new Keyframe(0.25f, 1f));
	/// <summary>
	/// Time of each curve's last key, filled in Start; an entry lives for the largest of its three.
	/// With the A defaults that is max(1, 1, 0.25) = 1 second.
	/// </summary>
	float curveOffsetEndA, curveAlphaEndA, curveScaleEndA;

	public AnimationCurve curveOffsetCurB = new AnimationCurve (new Keyframe(0f, 0f), new Keyframe(1f, 40f));
	public AnimationCurve curveAlphaCurB  = new AnimationCurve (new Keyframe(1f, 1f), new Keyframe(1f, 0f));
	public AnimationCurve curveScaleCurB  = new AnimationCurve (new Keyframe(0f, 0f), new Keyframe(0.25f, 1f));
	float curveOffsetEndB, curveAlphaEndB, curveScaleEndB;

	public AnimationCurve curveOffsetCurC = new AnimationCurve (new Keyframe(0f, 0f), new Keyframe(1f, 40f));
	public AnimationCurve curveAlphaCurC  = new AnimationCurve (new Keyframe(1f, 1f), new Keyframe(1f, 0f));
	public AnimationCurve curveScaleCurC  = new AnimationCurve (new Keyframe(0f, 0f), new Keyframe(0.1f, 1f));
	float curveOffsetEndC, curveAlphaEndC, curveScaleEndC;
	
	/// <summary>
	/// Entries move from mWaitList to mUsingList while animating, then to mUnused for reuse; none
	/// are destroyed.
	/// </summary>
	List<Entry> mUsingList  = new List<Entry>();
	List<Entry> mWaitList	= new List<Entry>();	
	List<Entry> mUnused 	= new List<Entry>();
	
	UIFont uiFontSelf;
	UIFont uiFontSelfGreen;
	UIFont uiFontOther;
	UIFont uiFontPrestige;
	UIFont uiFontCrit;
	UIFont uiFontSkill;

	/// <summary>
	/// Tiny starting scale set in SetLable, so a label is not shown full size before Update first
	/// scales it.
	/// </summary>
	Vector3 localScale = new Vector3(0.001f, 0.001f, 0.001f);
	Vector3 scale	   = Vector3.zero;
	
	CAvatarManager mAvaMgr;
	
	float mTmpScale;
	Vector3 mTmpPos = Vector3.zero;
	Vector3 mTmpPosB = Vector3.zero;
	/// <summary>
	/// Incremented for each newly instantiated label, so later-created labels draw above earlier
	/// ones.
	/// </summary>
	int depth; 

	float mCurrentTime;
	float mTotalEnd;
	float mOffset;
	Entry mEntry;

	void Start () {

		// Hides the template itself; clones get alpha 1 from GetEntry.
		mFollowClone.GetComponent<UILabel>().alpha = 0;
		
		gameCamera = CCamera.getInstance().mainCamera;
		uiCamera = CCamera.getInstance().uiCamera;
		
		// End time is the time of the last keyframe, so a curve with no keys would throw here.
		curveOffsetEndA = curveOffsetCurA.keys[curveOffsetCurA.keys.Length - 1].time;
		curveAlphaEndA  = curveAlphaCurA.keys[curveAlphaCurA.keys.Length - 1].time;
		curveScaleEndA  = curveScaleCurA.keys[curveScaleCurA.keys.Length - 1].time;

		curveOffsetEndB = curveOffsetCurB.keys[curveOffsetCurB.keys.Length - 1].time;
		curveAlphaEndB  = curveAlphaCurB.keys[curveAlphaCurB.keys.Length - 1].time;
		curveScaleEndB  = curveScaleCurB.keys[curveScaleCurB.keys.Length - 1].time;

		curveOffsetEndC = curveOffsetCurC.keys[curveOffsetCurC.keys.Length - 1].time;
		curveAlphaEndC  = curveAlphaCurC.keys[curveAlphaCurC.keys.Length - 1].time;
		curveScaleEndC  = curveScaleCurC.keys[curveScaleCurC.keys.Length - 1].time;
		
		mAvaMgr = CAvatarManager.getInstance();
		LoadFont(fontSelf);
		LoadFont(fontSelfGreen);
		LoadFont(fontOther);
		LoadFont(fontPrestige);
		LoadFont(fontCrit);
		LoadFont(fontSkill);
	}

	void LoadFont(string pName)
	{
		// Asynchronous; the font is assigned only when OnAssestLoadedCallBack runs.
		CLoaderManager.GetInstance().LoadAsyn(pName, this.OnAssestLoadedCallBack, false, false, null, true);
	}

	/// <summary>
	/// Accepts either a UIFont asset or a GameObject carrying one. The name is matched against the
	/// configured names in order, so if two names are equal only the first field is filled.
	/// </summary>
	void OnAssestLoadedCallBack(string assetName, UnityEngine.Object obj, object param)
	{
		UIFont uifont = null;
		if (obj is UIFont)
		{
			uifont = (UIFont)obj;
		}
		else
		{
			uifont = (obj as GameObject).GetComponent<UIFont>();
		}
		CLoader.CPoolManager.GetInstance().CacheDontDestroyObj (assetName, uifont);
		if(assetName == fontSelf)
		{
			uiFontSelf = uifont;
		}
		else if(assetName == fontSelfGreen)
		{
			uiFontSelfGreen = uifont;
		}
		else if (assetName == fontOther)
		{
			uiFontOther = uifont;
		}
		else if (assetName == fontPrestige)
		{
			uiFontPrestige = uifont;
		}
		else if (assetName == fontCrit)
		{
			uiFontCrit = uifont;
		}
		else if (assetName == fontSkill)
		{
			uiFontSkill = uifont;
		}
	}

	/// <summary>
	/// For the local player, 255 picks the skill font. A nonzero type with its low four bits clear,
	/// other than 32 and 64, picks green (e.g. 16 or 128). Types 8, 32 and 64 pick the other font,
	/// and anything else picks the self font. For others, 255 is tested before bit 2, so it gets
	/// the skill font even though 255 has bit 2 set.
	/// </summary>
	UnityEngine.Object getFont (int pType, bool pIsSelf){
		if (pIsSelf) {

			if (pType == 255) {
				font = uiFontSkill;
			}else if (pType != 0 &&
			         pType != 32 &&
			         pType != 64 &&
			         (pType & 0x0f) == 0) {
				font = uiFontSelfGreen;
			}else if (pType == 8 ||
			         pType == 16 ||
			         pType == 32 ||
			         pType == 64) {
				font = uiFontOther; 
			}else {
				font = uiFontSelf;
			}
		} else {
			if (pType == 255) {
				font = uiFontSkill;
			} else if ((pType & 2) != 0) {
				font = uiFontCrit;
			} else {
				font = uiFontOther;
			}
		}
		return font;
	}

	/// <summary>
	/// Example: type 1 gives fontSize (30); type 0 or 3 gives specialfontSize (40), since bit 1 is
	/// clear or bit 2 is set.
	/// </summary>
	int getFontSize (int pType){
		if (pType == 255) {
			return skillfontSize;
		} 

		if ((pType & 2) == 2 || (pType & 1) == 0) {
						return specialfontSize;
				} else {
						return fontSize;
				}		

	}
	
	/// <summary>
	/// Reuses the most recently pooled entry; a new one is cloned under followContainer and given
	/// the next depth.
	/// </summary>
	Entry GetEntry ()
	{
		Entry ent;
		if (mUnused.Count > 0)
		{
			int pos = mUnused.Count - 1;
			ent = mUnused[pos];
			mUnused.RemoveAt(pos);
		}
		else
		{
			GameObject go = Instantiate(mFollowClone);
			go.transform.parent = followContainer;
			ent = new Entry ();
			ent.transform = go.transform;
			ent.label = go.transform.GetComponent<UILabel>();			
			ent.label.depth = depth++;
		}
		ent.label.alpha = 1;
		return ent;
	}

	/// <summary>
	/// Projects world to viewport with the game camera, then viewport to world with the UI camera.
	/// It places the label there and reads back its localPosition, so targetPos ends in
	/// container-local coordinates with z zeroed, which Update builds on.
	/// </summary>
	void ChangePos(Entry pEnt, Vector3 pWorldPos)
	{
		Transform trans = pEnt.transform;
		mTmpPosB.x = pWorldPos.x;
		mTmpPosB.y = pWorldPos.y;
		mTmpPosB.z = pWorldPos.z; 
		Vector3 viewportPoint = gameCamera.WorldToViewportPoint(mTmpPosB);
		pEnt.targetPos = uiCamera.ViewportToWorldPoint(viewportPoint);
		trans.position = pEnt.targetPos;
		viewportPoint = trans.localPosition;
		pEnt.targetPos.x = viewportPoint.x;
		pEnt.targetPos.y = viewportPoint.y;
		pEnt.targetPos.z = 0;
	}
	
	/// <summary>
	/// Assigns the shared curve objects by reference, so editing a set's curves also changes
	/// entries that use it.
	/// </summary>
	void SetCurveVal (Entry pEnt, int pType, float pValue)
	{
		if (pEnt.isSelf) {
			pEnt.curveOffsetCur = curveOffsetCurA;
			pEnt.curveAlphaCur  = curveAlphaCurA;
			pEnt.curveScalesCur = curveScaleCurA;
			pEnt.curveOffsetEnd = curveOffsetEndA;
			pEnt.curveAlphaEnd  = curveAlphaEndA;
			pEnt.curveScaleEnd  = curveScaleEndA;
		} else if (pType == 0 || (pType & 2) != 0
		           || (pType & 8) != 0 || pValue == 0) {
			pEnt.curveOffsetCur = curveOffsetCurC;
			pEnt.curveAlphaCur  = curveAlphaCurC;
			pEnt.curveScalesCur = curveScaleCurC;
			pEnt.curveOffsetEnd = curveOffsetEndC;
			pEnt.curveAlphaEnd  = curveAlphaEndC;
			pEnt.curveScaleEnd  = curveScaleEndC;
		} else {
			pEnt.curveOffsetCur = curveOffsetCurB;
			pEnt.curveAlphaCur  = curveAlphaCurB;
			pEnt.curveScalesCur = curveScaleCurB;
			pEnt.curveOffsetEnd = curveOffsetEndB;
			pEnt.curveAlphaEnd  = curveAlphaEndB;
			pEnt.curveScaleEnd  = curveScaleEndB;
		}
	}
	
	void SetLable(UILabel pLabel, int pType,bool isSelf){
		pLabel.ambigiousFont = getFont (pType,isSelf);
		pLabel.fontSize = getFontSize (pType);
		pLabel.cachedTransform.localScale = localScale;
	}

	/// <summary>
	/// isSelf must be set before SetCurveVal and SetLable, which both branch on it.
	/// </summary>
	Entry Create (CAvatar pCAvatar, int pType, uint pAttacker, float pValue)
	{
		Entry ent = GetEntry();
		ent.uid = pCAvatar.avatarUid;
		ent.type = pType;
		ent.offset = 1.0f;
		ent.isSelf = (mAvaMgr.GetMyself().avatarUid == ent.uid);
		ChangePos(ent, pCAvatar.headTransform.position);
		SetCurveVal(ent, pType, pValue);
		SetLable(ent.label, ent.type, ent.isSelf);
		return ent;
	}
	
	/// <summary>
	/// Only resets and pools the entry; the caller must already have removed it from mUsingList.
	/// </summary>
	void Delete (Entry ent)
	{
		ent.targetPos = Vector3.zero;
		ent.label.text = string.Empty;
		ent.label.alpha = 0;
		mUnused.Add(ent);
	}
	
	/// <summary>
	/// Text that fails to parse becomes -1, so a type-255 entry shows the raw string. The first
	/// matching branch wins: type 2 on another avatar with value 120 gives "B120". A self entry of
	/// type 16 with value 50 skips the heal branch and gives "A50". A zero value with a type other
	/// than 0, 1, 32 or 64 leaves the text empty.
	/// </summary>
	public void Add(string pValue, float stayDuration, CAvatar pAvatar, int pType, uint pAttacker)
	{
		float val = 0;
		try {
			val = System.Convert.ToSingle(pValue);
		}catch {
			val = -1f;
		}
		Entry ent = Create(pAvatar, pType, pAttacker, val);
		ent.time = RealTime.time;
		ent.label.alpha = 1;

		string value = string.Empty;
		if (val == 0) {
			//Bolck
			if (pType == 0) {
				value = "A";
			}
			//Crit
			if (pType == 1) { 
				value = "C";
			}
			//Parry
			if (pType == 32) { 
				value = "F";
			}
			//Rebound
			if (pType == 64) { 
				value = "G";
			}
		} else if (val == -1f && pType == 255) {
			value = pValue;
		} else if ((pType & 2) != 0 && !ent.isSelf) { //Crit
			value = "B" + val;
		} else if ((pType & 8) != 0 && ent.isSelf) { //SelfCrit
			value = "D" + val;
		} else if ((pType & 16) != 0 && !ent.isSelf) { //Heal
			value = "H" + val; 
		} else if ((pType & 0x0f) == 0 && ent.isSelf) { //Block
			value = "A" + val; 
		} else if (ent.isSelf) {//SelfHarm
			value = "E" + val;	
		} else {
			value = val + string.Empty;
		}
		ent.label.text = value;
		
		// Only an entry arriving with nothing playing starts at once; the rest queue and are
		// released one per frame.
		if (mUsingList.Count > 0)
			mWaitList.Add(ent);
		else
			mUsingList.Add(ent);
		// Re-enables Update, which switches itself off when idle.
		enabled = true;
	}
	
	void Update()
	{
		if (mWaitList.Count <= 0 && mUsingList.Count <= 0)
		{
			enabled = false;
			return;
		}
		if (mWaitList.Count > 0)
		{
			Entry ent = mWaitList[0];
			// Resets the start time on release, so time spent waiting does not shorten the
			// animation.
			ent.time = RealTime.time;
			mUsingList.Add(ent);
			mWaitList.RemoveAt(0);
		}
		int j = mUsingList.Count;
		// Walks backwards so RemoveAt does not shift entries still to be visited.
		while (j > 0)
		{
			mEntry = mUsingList[--j];
			mTotalEnd = Mathf.Max(mEntry.curveScaleEnd, Mathf.Max(mEntry.curveOffsetEnd, mEntry.curveAlphaEnd));
			mCurrentTime = RealTime.time - mEntry.time;
			//Time is out
			if (mCurrentTime > mTotalEnd)
			{
				mUsingList.RemoveAt(j);
				Delete(mEntry);
				continue;
			}
			mOffset =  mEntry.offset * mEntry.curveOffsetCur.Evaluate(mCurrentTime);
			mEntry.label.alpha = mEntry.curveAlphaCur.Evaluate(mCurrentTime);
			
			mTmpScale = mEntry.curveScalesCur.Evaluate(mCurrentTime);
			// Keeps scale at least 0.001, never zero.
			mTmpScale = mTmpScale > 0.001f ? mTmpScale : 0.001f;
			scale.Set (mTmpScale, mTmpScale, mTmpScale);
			mEntry.label.cachedTransform.localScale = scale;
			
			mTmpPos.x = mEntry.targetPos.x;
			// The animated offset is added to the projected head position, so only y moves.
			mTmpPos.y = mEntry.targetPos.y + mOffset;
			mEntry.transform.localPosition = mTmpPos;
		}
	}
}
