/*
 * Moves a character each frame in one of three modes: a charge toward a point, a knockback toward
 * a point, or an ordinary run to a target point or along a waypoint path. Callers start a mode
 * with setMotionRun, setMovePath, Charge or BePushed. onUpdate then dispatches to chargeRun,
 * bePushedRun or runToDirection, in that priority order, and setMotionRun is ignored while a
 * charge or knockback is active. Every mode moves through Move, which drives the
 * CharacterController and snaps height to the scene floor. Finishing a mode fires the one-shot
 * m_callBack, and finishing a run also sets isIdle so the next update can switch other units to
 * the idle animation.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using SLua;

[CustomLuaClass]
[Serializable]
public class CMoveMotion : IBehaviour
{
    #region members
    /// <summary>
    /// False means updateCharacterTurn still rotates the transform toward m_fAngleDesireY every
    /// frame; it turns true once the gap is within 0.2 degrees.
    /// </summary>
    public bool isTurnto = true;
    public uint uid;

    public int uType;

    /// <summary>
    /// Set by MoveComplete and used up by the next onUpdate, which calls Idle, and Idle clears it.
    /// </summary>
    public bool isIdle = false;

    /// <summary>
    /// Halves the speed read through moveSpeed and makes setMotionRun pick the walk clip instead of
    /// the run clip.
    /// </summary>
    public bool isWalk = false;

    protected CharacterController m_characterController;

    public EVENT_ELEMENT m_callBack;
    public object callBackParam;

    protected CAnimationMotion m_animationMotion;

    protected Transform m_transform;

    /// <summary>
    /// While true, runToDirection ignores the stop radius and the path end, and only finishes the
    /// step toward the current waypoint.
    /// </summary>
    public bool pause = false;

    public Vector3 pausePoint = Vector3.zero;

    [SerializeField]
    protected Vector3 m_vDirectionPos = Vector3.zero;
    /// <summary>
    /// Unit direction toward m_vDirectionPos, computed once per leg; Move receives this vector
    /// times the step length.
    /// </summary>
    protected Vector3 m_vDirectionMove = Vector3.zero;

    protected float m_fAngleDesireY = 0f;

    protected float m_MoveSpeed = 10;

    protected float m_ChargeSpeed = 10;
    protected float m_BePushedSpeed = 10;

    /// <summary>
    /// Distance left on the current leg, charge or knockback; m_currentDistanceTotal is the full
    /// length of the leg and is used to even out the step size.
    /// </summary>
    private float m_currentDistance = 0;
    private float m_currentDistanceTotal = 0;

    private bool m_isCharge = false;
    private bool m_isBePushed = false;
    private float rushReadyTime = 0;
    private float pushReadyTime = 0;

    private Vector3 m_currentPos;
    /// <summary>
    /// Waypoints not yet reached; the current one has already been removed and is held in
    /// m_vDirectionPos.
    /// </summary>
    List<Vector3> m_PathList = new List<Vector3>();

    /// <summary>
    /// Horizontal radius around endPoint inside which a run counts as arrived.
    /// </summary>
    [SerializeField]
    private float m_stopDis;

    /// <summary>
    /// True whenever no ordinary run is active; Charge and BePushed also set it, so no run resumes
    /// after they end.
    /// </summary>
    [SerializeField]
    private bool m_isMoveStop = true;
    public bool IsMoveStop
    {
        get { return m_isMoveStop; }
        set { m_isMoveStop = value; }
    }

    /// <summary>
    /// Set when a run starts and reduced by each successful step.
    /// </summary>
    [SerializeField]
    float m_moveDistance = 0f;

    [SerializeField]
    float m_step = 0f;
    #endregion

    #region properties
    public GameObject avatar
    {
        get { return m_transform.gameObject; }
        set { m_transform = value.transform; }
    }
    [DoNotToLua]
    public CharacterController characterController
    {
        get { return m_characterController; }
        set { m_characterController = value; }
    }

    public CAnimationMotion animationMotion
    {
        get { return m_animationMotion; }
        set { m_animationMotion = value; }
    }
    public float moveSpeed
    {
        // Walking halves the stored speed, e.g. a stored speed of 10 reads as 5.
        get { return isWalk ? m_MoveSpeed / 2f : m_MoveSpeed; }
        set 
        { 
            m_MoveSpeed = value; 
            // Only an initial value; runToDirection recomputes m_step every frame from moveSpeed
            // and Time.deltaTime.
            m_step = Time.deltaTime * m_MoveSpeed; 
            if(isWalk)
            {
                m_step = m_step / 2f;
            }
        }
    }

    public Vector3 moveTarget
    {
        get { return m_vDirectionPos; }
    }
    public Vector3 endPoint
    {
        // Last queued waypoint, or the current target when the queue is empty, so a single-target
        // run and the last leg of a path both end here.
        get { return UtilArray.IsNullOrEmpty(m_PathList) ? m_vDirectionPos : m_PathList[m_PathList.Count - 1]; }
    }

    public List<Vector3> movePath
    {
        get { return m_PathList; }
    }
    #endregion

    #region function
    public void setMotionRun(Vector3 _directPos, float pDis, bool pIsWalk)
    {
        // Charge and knockback control the motion until they finish, so run orders that arrive
        // meanwhile are dropped, not queued.
        if (m_isCharge)
        {
            return;
        }

        if (m_isBePushed)
        {
            return;
        }

        // Exact equality; a target equal to the current position leaves all state unchanged,
        // including m_isMoveStop.
        if (m_transform.position == _directPos)
        {
            return;
        }

        // Clearing queued waypoints makes endPoint fall back to this single target.
        m_PathList.Clear();
        m_vDirectionPos = _directPos;
        m_vDirectionMove = CMathX.Direction(m_transform.position, m_vDirectionPos);
        m_currentDistance = m_currentDistanceTotal = Vector3.Distance(m_transform.position, m_vDirectionPos);
        m_fAngleDesireY = CMathX.GetEualrAngleFormDirection(m_vDirectionMove).y;
        isTurnto = false;
        m_isMoveStop = false;
        m_stopDis = pDis;
        isIdle = false;
        m_moveDistance = Vector3.Distance(m_transform.position, _directPos);
        isWalk = pIsWalk;
        //处理动作播放
        if (isWalk)
        {
            // Switches the clip only when something is playing and it is not already the wanted
            // clip, so repeated orders don't restart it.
            if (m_animationMotion.CurrentAnimation != null && m_animationMotion.CurrentAnimation.name != "walk")
            {
                m_animationMotion.play("walk");
            }
        }
        else
        {
            if (m_animationMotion.CurrentAnimation != null && m_animationMotion.CurrentAnimation.name != "run")
            {
                m_animationMotion.play("run");
            }
        }
    }

    public void setMovePath(List<Vector3> pPath, float pDis,float pMoveDis)
    {
        // Copies the caller's list so later changes to pPath don't alter the route; pPath must
        // hold at least one point, because index 0 is read directly.
        m_PathList = new List<Vector3>();

        foreach (var item in pPath)
        {
            m_PathList.Add(item);
        }

        // The first point becomes the current leg and leaves the queue. Unlike setMotionRun, this
        // method neither checks for charge or knockback nor changes the animation, and it clears
        // pause.
        m_vDirectionPos = m_PathList[0];
        m_vDirectionMove = CMathX.Direction(m_transform.position, m_vDirectionPos);
        m_currentDistance = m_currentDistanceTotal = Vector3.Distance(m_transform.position, m_vDirectionPos);
        m_fAngleDesireY = CMathX.GetEualrAngleFormDirection(m_vDirectionMove).y;
        m_PathList.RemoveAt(0);
        isTurnto = false;
        m_isMoveStop = false;
        isIdle = false;
        pause = false;
        m_stopDis = pDis;
        m_moveDistance = pMoveDis;
    }

    public void Charge(Vector3 pPos, float pSpeed, float pRushReadyTime)
    {
        // The target height is replaced by the floor height at its XZ position, so the charge ends
        // on the ground.
        pPos.y = CSceneManager.getFloorY(pPos.x, pPos.z);
        m_isMoveStop = true;
        rushReadyTime = pRushReadyTime;
        m_PathList.Clear();
        m_isCharge = true;
        m_ChargeSpeed = pSpeed;
        m_vDirectionPos = pPos;
        m_vDirectionMove = CMathX.Direction(m_transform.position, m_vDirectionPos);
        m_currentDistance = Vector3.Distance(m_transform.position, m_vDirectionPos);
        isTurnto = true;
        // Faces the target at once and sets isTurnto, so updateCharacterTurn does not slerp toward
        // an older angle.
        m_transform.LookAt(m_vDirectionPos);
    }
    protected void chargeRun()
    {
        // The wind-up time is counted down in frame time before any movement starts.
        if(rushReadyTime > 0)
        {
            rushReadyTime -= Time.deltaTime;
            return;
        }
        // Distance is counted down by speed times deltaTime, not measured: 3 units at speed 10
        // with deltaTime 0.1 take three moving frames. The fourth frame snaps onto the target and
        // fires the callback, whatever collisions did to the path.
        if (m_currentDistance <= 0)
        {
            m_isCharge = false;
            m_currentDistance = 0;
            m_vDirectionPos.y = CSceneManager.getFloorY(m_vDirectionPos.x, m_vDirectionPos.z);
            m_transform.position = m_vDirectionPos;
            CallBack();
            return;
        }

        if (m_currentDistance > 0)
        {
            m_currentDistance = m_currentDistance - Time.deltaTime * m_ChargeSpeed;
            Move(m_vDirectionMove * Time.deltaTime * m_ChargeSpeed);
        }

    }

    //被击退的效果
    public void BePushed(Vector3 pPos, float pSpeed, float pPushReadyTime)
    {
        // Works like Charge, except the character keeps its current facing.
        pPos.y = CSceneManager.getFloorY(pPos.x, pPos.z);
        m_isMoveStop = true;
        pushReadyTime = pPushReadyTime;
        m_PathList.Clear();
        m_isBePushed = true;
        m_BePushedSpeed = pSpeed;
        m_vDirectionPos = pPos;
        m_vDirectionMove = CMathX.Direction(m_transform.position, m_vDirectionPos);
        m_currentDistance = Vector3.Distance(m_transform.position, m_vDirectionPos);
    }
    protected void bePushedRun()
    {
        if (pushReadyTime > 0)
        {
            pushReadyTime -= Time.deltaTime;
            return;
        }
        if (m_currentDistance <= 0)
        {
            m_isBePushed = false;
            m_currentDistance = 0;
            m_vDirectionPos.y = CSceneManager.getFloorY(m_vDirectionPos.x, m_vDirectionPos.z);
            m_transform.position = m_vDirectionPos;
            CallBack();
            return;
        }

        if (m_currentDistance > 0)
        {
            m_currentDistance = m_currentDistance - Time.deltaTime * m_BePushedSpeed;
            Move(m_vDirectionMove * Time.deltaTime * m_BePushedSpeed);
        }

    }

    protected void runToDirection()
    {
        if (!pause)
        {
            // Measured horizontally to the end of the whole path, not to the current waypoint.
            float d = GetDistanceToEnd(endPoint);
            if(d <= m_stopDis)
            {                
                // Arrival is handled once: MoveComplete sets m_isMoveStop, and after that onUpdate
                // stops calling this method.
                if(!m_isMoveStop)
                {
                    if (IsMySelf())
                    {
                        // The own avatar's arrival waits while click or joystick input still
                        // reports a next target.
                        if (CheckComplete())
                            MoveComplete();
                    }
                    else
                    {
                        MoveComplete();
                    }
                }
                return;
            }

            m_step = moveSpeed * Time.deltaTime;
            // Resizes the step so the leg splits into a whole number of equal steps. Leg 5, speed
            // 10 and deltaTime 0.016 give a raw step of 0.16; 5/0.16 = 31.25 rounds to 31, so the
            // step becomes 5/31 ≈ 0.161. The Max with 1 keeps a leg shorter than half a step from
            // dividing by zero.
            if(m_currentDistanceTotal % m_step != 0)
            {
                m_step = m_currentDistanceTotal / Mathf.Max(Mathf.RoundToInt(m_currentDistanceTotal / m_step), 1);
            }
            // Never steps past the end of the path.
            m_step = Mathf.Min(m_step, d);

            // With at most one step left on the leg, the next waypoint is taken before moving, so
            // this frame's step already follows the new leg; with no waypoints left, the old
            // direction stays and the stop radius ends the run.
            if (m_currentDistance <= m_step)
            {
                if (m_PathList.Count > 0)
                {
                    m_vDirectionPos = m_PathList[0];
                    m_vDirectionMove = CMathX.Direction(m_transform.position, m_vDirectionPos);
                    m_currentDistance = m_currentDistanceTotal = Vector3.Distance(m_transform.position, m_vDirectionPos);
                    m_fAngleDesireY = CMathX.GetEualrAngleFormDirection(m_vDirectionMove).y;
                    m_PathList.RemoveAt(0);
                    isTurnto = false;
                }
            }

            // Distances drop only when Move actually ran, which needs both a transform and a
            // controller.
            if (Move(m_vDirectionMove * m_step))
            {
                m_currentDistance = m_currentDistance - m_step;
                m_moveDistance = m_moveDistance - m_step;
            }
        }
        else
        {
            // While paused, motion continues toward the current waypoint with the last step size,
            // never stepping past it.
            float d = GetDistanceToEnd(m_vDirectionPos);
            if(d>0)
            {
                m_step = Mathf.Min(m_step, d);
                if (Move(m_vDirectionMove * m_step))
                {
                    m_currentDistance = m_currentDistance - m_step;
                    m_moveDistance = m_moveDistance - m_step;
                }
            }
        }

    }

    Vector2 m_TmpVec2A = new Vector2();
    Vector2 m_TmpVec2B = new Vector2();
    /// <summary>
    /// Ignores height; a gap under 0.1 counts as zero, so a point that close counts as reached.
    /// </summary>
    protected float GetDistanceToEnd(Vector3 point)
    {
        m_TmpVec2A.Set(m_transform.position.x, m_transform.position.z);
        m_TmpVec2B.Set(point.x, point.z);
        float d = Vector2.Distance(m_TmpVec2A, m_TmpVec2B);
        if(d < 0.1f)
            return 0f;
        return d;
    }


    protected bool IsMySelf()
    {
        return uid.Equals(CAvatarManager.getInstance().GetMyself().avatarUid);
    }

    protected bool CheckComplete()
    {
        // Each input singleton is null-checked before it is asked.
        if (COnClick.getInstance() != null && COnClick.getInstance().HasNextTarget())
        {
            return false;
        }

        if (CJoySystem.getInstance() != null && CJoySystem.getInstance().HasNextTarget())
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// Clears the leg distances, marks the unit idle and done turning, and fires the callback last,
    /// so the callback sees the finished state and can start a new move.
    /// </summary>
    public void MoveComplete()
    {
        m_isMoveStop = true;
        m_currentDistance = 0f;
        m_currentDistanceTotal = 0f;

        isTurnto = true;
        isIdle = true;

        pausePoint = Vector3.zero;

        CallBack();
    }

    protected void CallBack()
    {
        if (m_callBack != null)
        {
            // The callback and its parameter are cleared before the call, so a callback that
            // registers a new one for the next move keeps it.
            EVENT_ELEMENT e = m_callBack;
            object p = callBackParam;

            m_callBack = null;
            callBackParam = null;
            e(p);
        }
    }

    protected bool Move(Vector3 _motion)
    {
        if (m_transform != null && m_characterController != null)
        {
            // The controller applies collisions. After that, y is overwritten with the floor
            // height, except when getFloorY returns 0, where the controller's height is kept.
            m_characterController.Move(_motion);

            m_currentPos = m_transform.position;
            float floorY = CSceneManager.getFloorY(m_currentPos.x, m_currentPos.z);
            if (floorY != 0)
            {
                m_currentPos.y = floorY;
                
            }
            m_transform.position = m_currentPos;
            return true;
        }
        return false;
    }

    public void setPause(bool isPause)
    {
        this.pause = isPause;
    }
    public void setStay()
    {
        this.m_isMoveStop = true;
    }
    /// <summary>
    /// Own avatar, own pet and own summons skip this; other units whose current clip is walk or run
    /// switch to idle. isIdle is cleared first, so this runs once per completion.
    /// </summary>
    private void Idle()
    {
        isIdle = false;
        if (uid == CAvatarManager.getInstance().GetMyself().avatarUid)
        {
            return;
        }
        if (CAvatarManager.getInstance().GetMyPet() != null && uid == CAvatarManager.getInstance().GetMyPet().avatarUid)
        {
            return;
        }
        if (CAvatarManager.getInstance().GetMySummons().ContainsKey(uid))
        {
            return;
        }
        if (m_animationMotion.CurrentAnimation != null)
        {
            if (m_animationMotion.CurrentAnimation.name == "walk" ||
                 m_animationMotion.CurrentAnimation.name == "run")
            {
                m_animationMotion.play("idle");
            }
        }
    }

    public void setAngleDesireY(Vector3 _angle)
    {
        m_fAngleDesireY = _angle.y;
        isTurnto = false;
    }


    protected void updateCharacterTurn()
    {
        if (!isTurnto)
        {
            
            float angleDesired_Y = Mathf.Abs(m_transform.eulerAngles.y - m_fAngleDesireY);
            if (angleDesired_Y > 0.2f && (angleDesired_Y % 360f) != 0f)
            {
                // Quaternion.Slerp clamps its factor at 1, so at deltaTime 0.02 or more (50 fps or
                // slower) the rotation snaps in a single frame.
                m_transform.rotation = Quaternion.Slerp(m_transform.rotation, Quaternion.Euler(0, m_fAngleDesireY, 0), Time.deltaTime * 50f);
            }
            else
            {
                isTurnto = true;
            }
        }

    }


    #endregion

    #region  frame

    /// <summary>
    /// Drops the route and the callback without firing the callback.
    /// </summary>
    public void reset()
    {
        setStay();
        m_PathList.Clear();
        m_callBack = null;
    }

    public void dispose()
    {
        // Afterwards Move does nothing and onUpdate skips turning.
        m_transform = null;
    }

    public void onAwake()
    {

        m_vDirectionMove = Vector3.forward;
        m_vDirectionPos = Vector3.zero;
    }

    public void onUpdate()
    {
        // Turning runs first. Then exactly one of charge, knockback or run runs, with charge
        // taking priority over knockback, and idle handling comes last.
        if (m_transform != null && !isTurnto)
        {
            updateCharacterTurn();
        }
        if (m_isCharge)
        {
            chargeRun();
        }else if (m_isBePushed)
        {
            bePushedRun();
        }
        else if (!m_isMoveStop)
        {
            runToDirection();
        }
       

        if (isIdle)
        {
            Idle();
        }
    }

    #endregion

}
