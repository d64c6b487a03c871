/*
 * Moves a spawned effect from a start point to an end point with iTween, either straight
 * (PlayLine) or along a three-point path (PlayCurve), and fires follow-up effects listed in
 * listEffect. SetData must supply EffectMoveData before either play method. Update spawns
 * time-triggered entries once the elapsed time passes their time, and OnComplete spawns
 * over-triggered entries when the tween ends, then recycles the effect if DisableOnFinish. With a
 * target uid, iTween's update callbacks keep re-aiming the tween at that avatar as it moves.
 * Follow-ups share this effect's parent, layer and force flag.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[SLua.CustomLuaClass]
public class EffectMoveData
{
    public Vector3 startPos;
    public Vector3 endPos;
    /// <summary>
    /// Passed to iTween as "speed", so the tween's duration follows the distance.
    /// </summary>
    public float speed;
    public float rate;
    public float minHeight;
    public float maxHeight;
    /// <summary>
    /// Read only by PlayCurve.
    /// </summary>
    public float delay;
    public bool random;
    public int direction; //0,2左4右8上16下    + 对象方向
    public int path;
    /// <summary>
    /// 0 means a fixed end point; any other value makes the update callbacks follow that avatar.
    /// </summary>
    public uint targetUid;
    /// <summary>
    /// 0 aims at the avatar's hookTransform; any other value aims at its root dropped to the floor
    /// height.
    /// </summary>
    public int posType;
    public bool isLookAt;

    /// <summary>
    /// Returns every field to its default so a pooled instance can be refilled.
    /// </summary>
    public void reset() {
        startPos = Vector3.zero;
        endPos = Vector3.zero;
        speed = 0;
        rate = 0;
        minHeight = 0;
        maxHeight = 0;
        delay = 0;
        random = false;
        direction = 0;
        path = 0;
        targetUid = 0;
        posType = 0;
        isLookAt = false;
    }
}
public class CEffectMove : MonoBehaviour {

    /// <summary>
    /// Falls back to this object's transform in Awake.
    /// </summary>
    public Transform efxTransform;
    public EffectNum[] listEffect;
    public EffectMoveData moveData;
    /// <summary>
    /// When true, OnComplete recycles the effect through its FXController.
    /// </summary>
    public bool DisableOnFinish = true;

    private EffectNum effectNum;
    private float fTimePlay;
    /// <summary>
    /// Start, control and end points handed to iTween by PlayCurve.
    /// </summary>
    private Vector3[] paths = new Vector3[3];
    private EfxOrder efxOrder;
    private bool isStart;
    private Vector3 endPos;
    private FXController fxController;
    private CAvatar cavatar;
    private Vector3 topPos = Vector3.zero;

    void Awake()
    {
        if (efxTransform == null)
        {
            efxTransform = transform;
        }

        // The follow-up spawns read this controller's efxOrder and layer, so efxTransform must
        // carry one.
        fxController = efxTransform.GetComponent<FXController>();
    }

    
    void Update()
    {
        // Nothing happens until a play method sets isStart.
        if (!isStart)
        {
            return;
        }
        if (listEffect == null || listEffect.Length == 0)
        {
            return;
        }

        // Counted from resetEffect; an entry with time 0.5 fires on the first frame where the
        // total reaches 0.5, and isTriggered stops it from firing again.
        fTimePlay += Time.deltaTime;
        for (int i = 0; i < listEffect.Length; i++)
        {
            effectNum = listEffect[i];
            if (!effectNum.isTriggered && effectNum.triggeredType == EffectNum.TriggeredType.TimeTriggered)
            {
                if (fTimePlay >= effectNum.time)
                {
                    // When no effect is returned the entry stays untriggered and is tried again
                    // next frame.
                    FXController fxPlay = CEfxManager.getInstance().getEffect(effectNum.skillName, efxTransform.parent, fxController.efxOrder.isForce);
                    if (fxPlay != null)
                    {
                        effectNum.isTriggered = true;
                        efxOrder = fxPlay.efxOrder;
                        efxOrder.name = effectNum.skillName;
                        // The local position and parent place the follow-up at the moving effect's
                        // current spot in the same space.
                        efxOrder.pos = efxTransform.localPosition;
                        efxOrder.Euler = efxTransform.eulerAngles;
                        efxOrder.parent = efxTransform.parent;
                        efxOrder.layer = fxController.layer;
                        efxOrder.isForce = fxController.efxOrder.isForce;
                        CEfxManager.getInstance().createAndPlay(fxPlay);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Clearing the flags lets a replay fire every entry again; it needs moveData and listEffect
    /// set.
    /// </summary>
    void resetEffect()
    {
        fTimePlay = 0;
        for (int i = 0; i < listEffect.Length; i++)
        {
            listEffect[i].isTriggered = false;
        }
        efxTransform.position = moveData.startPos;
    }
    public void SetData(EffectMoveData pData) {
        moveData = pData;
    }
    /// <summary>
    /// Starts one unit off startPos for directions 2, 4, 8 and 16, turned 30 degrees, then moves
    /// straight and linearly to endPos. For direction 4 with no rotation, the start offset is about
    /// (0.866, 0, -0.5).
    /// </summary>
    public void PlayLine()
    {
        isStart = true;
        resetEffect();

        Hashtable hashTable = new Hashtable();
        hashTable.Add("easeType", iTween.EaseType.linear);
        hashTable.Add("speed", moveData.speed);

        switch (moveData.direction) {
            case 2:
                Quaternion tLeftQuat = Quaternion.Euler(
                    efxTransform.rotation.eulerAngles.x,
                    efxTransform.rotation.eulerAngles.y - 30,
                    efxTransform.rotation.eulerAngles.z);
                topPos = moveData.startPos + tLeftQuat * Vector3.left;
                break;
            case 4:
                Quaternion tRightQuat = Quaternion.Euler(
                    efxTransform.rotation.eulerAngles.x,
                    efxTransform.rotation.eulerAngles.y + 30,
                    efxTransform.rotation.eulerAngles.z);
                topPos = moveData.startPos + tRightQuat * Vector3.right;
                break;
            case 8:
                Quaternion tUpQuat = Quaternion.Euler(
                    efxTransform.rotation.eulerAngles.x - 30,
                    efxTransform.rotation.eulerAngles.y,
                    efxTransform.rotation.eulerAngles.z);
                topPos = moveData.startPos + tUpQuat * Vector3.up;
                break;
            case 16:
                Quaternion tDownQuat = Quaternion.Euler(
                    efxTransform.rotation.eulerAngles.x + 30,
                    efxTransform.rotation.eulerAngles.y,
                    efxTransform.rotation.eulerAngles.z);
                topPos = moveData.startPos + tDownQuat * Vector3.down;
                break;
            default:
                topPos = moveData.startPos;
                break;
        }
        // Replaces the startPos that resetEffect set.
        efxTransform.position = topPos;
        
        hashTable.Add("position", moveData.endPos);
        hashTable.Add("oncomplete", "OnComplete");
        hashTable.Add("onupdate", "OnUpdateLine");
        hashTable.Add("onupdatetarget", gameObject);
        // The table passes itself to the update callback, which edits and reissues these same
        // arguments when retargeting.
        hashTable.Add("onupdateparams", hashTable);
        if (moveData.isLookAt) {
            efxTransform.LookAt(moveData.endPos);
            hashTable.Add("looktarget", moveData.endPos);
        }
        // Stopping first keeps an earlier tween on the object from running alongside the new one.
        iTween.Stop(efxTransform.gameObject);
        iTween.MoveTo(efxTransform.gameObject, hashTable);
    }
    /// <summary>
    /// Bends the route through a control point 30% of the start-to-end distance along forward,
    /// tilted 45 degrees by direction. From (0,0,0) to (0,0,10) with no rotation and direction 8,
    /// the control point is about (0, 2.12, 2.12).
    /// </summary>
    public void PlayCurve()
    {
        isStart = true;
        resetEffect();

        Hashtable hashTable = new Hashtable();
        hashTable.Add("easeType", iTween.EaseType.linear);
        hashTable.Add("speed", moveData.speed);

        Quaternion tQuat;
        switch (moveData.direction) {
            case 2:
                tQuat = Quaternion.Euler(
                    efxTransform.rotation.eulerAngles.x,
                    efxTransform.rotation.eulerAngles.y - 45,
                    efxTransform.rotation.eulerAngles.z);
                break;
            case 4:
                tQuat = Quaternion.Euler(
                    efxTransform.rotation.eulerAngles.x,
                    efxTransform.rotation.eulerAngles.y + 45,
                    efxTransform.rotation.eulerAngles.z);
                break;
            case 8:
                tQuat = Quaternion.Euler(
                    efxTransform.rotation.eulerAngles.x - 45,
                    efxTransform.rotation.eulerAngles.y,
                    efxTransform.rotation.eulerAngles.z);
                break;
            case 16:
                tQuat = Quaternion.Euler(
                    efxTransform.rotation.eulerAngles.x + 45,
                    efxTransform.rotation.eulerAngles.y,
                    efxTransform.rotation.eulerAngles.z);
                break;
            default:
                tQuat = Quaternion.Euler(
                    efxTransform.rotation.eulerAngles.x,
                    efxTransform.rotation.eulerAngles.y,
                    efxTransform.rotation.eulerAngles.z);
                break;
        }
        topPos = moveData.startPos + tQuat * Vector3.forward *
            Vector3.Distance(moveData.startPos, moveData.endPos) * 0.3f;

        paths[0] = moveData.startPos;
        paths[1] = topPos;
        paths[2] = moveData.endPos;
        // Unlike PlayLine, the curve always starts exactly at startPos.
        efxTransform.position = moveData.startPos;

        hashTable.Add("path", paths);
        hashTable.Add("position", moveData.endPos);
        hashTable.Add("delay", moveData.delay);
        hashTable.Add("oncomplete", "OnComplete");
        hashTable.Add("onupdate", "OnUpdateCurve");
        hashTable.Add("onupdatetarget", gameObject);
        hashTable.Add("onupdateparams", hashTable);
        if (moveData.isLookAt) {
            efxTransform.LookAt(moveData.endPos);
            hashTable.Add("looktarget", moveData.endPos);
        }
        iTween.Stop(efxTransform.gameObject);
        iTween.MoveTo(efxTransform.gameObject, hashTable);
    }

    /// <summary>
    /// Called by iTween by name when the tween ends. An over-triggered entry whose effect is not
    /// returned gets no further try, because Update stops once isStart is false.
    /// </summary>
    private void OnComplete()
    {
        isStart = false;
        for (int i = 0; i < listEffect.Length; i++)
        {
            effectNum = listEffect[i];
            if (!effectNum.isTriggered && effectNum.triggeredType == EffectNum.TriggeredType.OverTriggered)
            {
                FXController fxPlay = CEfxManager.getInstance().getEffect(effectNum.skillName, efxTransform.parent, fxController.efxOrder.isForce);
                if (fxPlay != null)
                {
                    effectNum.isTriggered = true;
                    efxOrder = fxPlay.efxOrder;
                    efxOrder.name = effectNum.skillName;
                    efxOrder.pos = efxTransform.localPosition;
                    efxOrder.Euler = efxTransform.eulerAngles;
                    efxOrder.parent = efxTransform.parent;
                    efxOrder.layer = fxController.layer;
                    efxOrder.isForce = fxController.efxOrder.isForce;
                    CEfxManager.getInstance().createAndPlay(fxPlay);
                }
            }
        }
        if (DisableOnFinish)
        {
            FXController fxc = efxTransform.GetComponent<FXController>();
            fxc.Recycle(true);
        }
    }

    /// <summary>
    /// Called on each tween step. The object is made active again, and with a target the tween
    /// restarts toward its new point once the target has moved more than 0.5 and is not dead.
    /// </summary>
    private void OnUpdateLine(Hashtable pArgs) {
        if (!efxTransform.gameObject.activeSelf) {
            efxTransform.gameObject.SetActive(true);
        }
        if (moveData.targetUid != 0) {
            CAvatar tAva = CAvatarManager.getInstance().GetCAvatar(moveData.targetUid);
            // If the target is gone the tween keeps its last end point.
            if (!tAva) { return; }
            if (moveData.posType == 0) {
                endPos = tAva.hookTransform.position;
            } else {
                endPos = tAva.m_transform.position;
                // Floor height at the root's x/z replaces the root's own height.
                endPos.y = CSceneManager.getFloorY(endPos.x, endPos.z);
            }
            if (tAva != null && Vector3.Distance(moveData.endPos, endPos) > 0.5f) {
                cavatar = CAvatarManager.getInstance().GetCAvatar(moveData.targetUid);
                if (!cavatar.animationMotion.isDie) {
                    moveData.endPos = endPos;
                    // Writing into pArgs keeps speed, callbacks and look target for the restarted
                    // tween.
                    pArgs["position"] = moveData.endPos;
                    if (moveData.isLookAt) {
                        efxTransform.LookAt(moveData.endPos);
                    }
                    iTween.Stop(efxTransform.gameObject);
                    iTween.MoveTo(efxTransform.gameObject, pArgs);
                }
            }
        }
    }

    private void OnUpdateCurve(Hashtable pArgs)
    {
        if (!efxTransform.gameObject.activeSelf)
        {
            efxTransform.gameObject.SetActive(true);
        }
        if (moveData.targetUid != 0)
        {
            CAvatar tAva = CAvatarManager.getInstance().GetCAvatar(moveData.targetUid);
            if (!tAva) { return; }
            if (moveData.posType == 0) {
                endPos = tAva.hookTransform.position;
            } else {
                endPos = tAva.m_transform.position;
                endPos.y = CSceneManager.getFloorY(endPos.x, endPos.z);
            }
            // Curve retarget threshold is 0.9. The path and the delay are removed, so after the first
            // retarget the effect flies straight to the new point at once.
            if (tAva != null && Vector3.Distance(moveData.endPos, endPos) > 0.9f)
            {
                cavatar = CAvatarManager.getInstance().GetCAvatar(moveData.targetUid);
                if (!cavatar.animationMotion.isDie)
                {
                    moveData.endPos = endPos;
                    pArgs.Remove("path");
                    pArgs.Remove("delay");
                    pArgs["position"] = moveData.endPos;
                    if (moveData.isLookAt) {
                        efxTransform.LookAt(moveData.endPos);
                    }
                    iTween.Stop(efxTransform.gameObject);
                    iTween.MoveTo(efxTransform.gameObject, pArgs);
                }
            }
        }
    }
}

/// <summary>
/// Serializable so listEffect can be edited in the inspector; isTriggered is runtime state cleared
/// by resetEffect.
/// </summary>
[System.Serializable]
public class EffectNum
{
    public enum TriggeredType
    {
        TimeTriggered,//计时到达后自动开启
        OverTriggered//动作完成后自动开启 
    }

    public TriggeredType triggeredType;
    public bool isTriggered;

    public string skillName;//技能名
    public float time;//触发时间
}
