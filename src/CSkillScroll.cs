/*
 * Lets the user turn the parent skill wheel by dragging this icon, then snaps the wheel to the
 * nearest 30-degree step after release. clamAngle limits the wheel's z angle according to how many
 * skills UISkillButtonSystem reports as active. Update resets the icon's world rotation whenever
 * the parent's angles change, keeping it upright.
 */
using UnityEngine;

public class CSkillScroll : MonoBehaviour {

    public const float ROTATE_SPEED = 30f;
    public const float INTERVAL = 30f;

    private bool mIsDrag;
    private bool mIsCenter;
    private Transform mParent;

    private Vector3 mLastParentAngles = Vector3.zero;

    private int skillActCount = 0;
    private float maxAngle = 0f;
    private UISkillButtonSystem mSkillSystem;
    private Vector3 mIconEuler;

    // Use this for initialization
    void Start()
    {
        mIsDrag = false;
        mParent = transform.parent;
        mSkillSystem = mParent.GetComponent<UISkillButtonSystem>();
        mIconEuler = Vector3.zero;
        mLastParentAngles = mParent.localEulerAngles;
    }

    void OnDrag(Vector2 pMovment)
    {
        mIsDrag = true;
        // Vertical drag turns the wheel. Dragging down (negative y) gives a positive angle, and
        // each step is capped at 15 degrees either way.
        float zAngle = ROTATE_SPEED * pMovment.y * Time.deltaTime * -1f;

        if (zAngle > 0)
        {
            zAngle = Mathf.Clamp(zAngle, 0f, 15f);
        }
        if (zAngle < 0)
        {
            zAngle = Mathf.Clamp(zAngle, -15f, 0f);
        }

        mParent.Rotate(Vector3.forward, zAngle, Space.Self);
        mParent.localEulerAngles = clamAngle(mParent.localEulerAngles);
    }

    void OnPress(bool pIsPress)
    {
        if (pIsPress == false && mIsDrag)
        {
            mIsDrag = false;
            Vector3 angle = mParent.localEulerAngles;
            // Only an exact multiple of 30 counts as centred; any other angle makes Update start
            // snapping.
            mIsCenter = angle.z % INTERVAL == 0;
        }
    }

    void Update()
    {
        if (mIsDrag == false && mIsCenter == false)
        {
            Vector3 angle = mParent.localEulerAngles;
            // Nearest step: z 47 gives 47/30 ≈ 1.57, rounded to 2, so the target is 60. The angle
            // eases toward it and locks once within 1 degree.
            float dstAngle = Mathf.Round(angle.z / INTERVAL) * INTERVAL;
            angle.z = Mathf.Lerp(angle.z, dstAngle, Time.deltaTime * 10f);
            if (Mathf.Abs(angle.z - dstAngle) <= 1)
            {
                angle.z = dstAngle;
                mIsCenter = true;
            }
            mParent.localEulerAngles = clamAngle(angle);
        }

        if (mLastParentAngles != mParent.localEulerAngles)
        {
            mLastParentAngles = mParent.localEulerAngles;
            mIconEuler.z = 0;
            // mIconEuler stays zero, so the icon's world rotation is reset whenever the wheel turns,
            // keeping it upright.
            transform.rotation = Quaternion.Euler(mIconEuler);
        }
    }

    /// <summary>
    /// clamAngle
    /// </summary>
    /// <param name="pAngle"></param>
    /// <returns></returns>
    private Vector3 clamAngle(Vector3 pAngle)
    {
        skillActCount = mSkillSystem.listActiveCount();

        // With fewer than five active skills the wheel cannot turn at all.
        if (skillActCount < 5)
        {
            pAngle.z = 0f;
            return pAngle;
        }

        // Euler z lies in 0..360, so forcing 0..135 to zero means the wheel only turns in the
        // negative direction, just below 360.
        if ((pAngle.z > 0) && (pAngle.z < 135))
        {
            pAngle.z = 0f;
        }

        // For example, 8 active skills give 30*(14-8)+60 = 240, so angles between 135 and 240 are
        // pulled up to 240.
        maxAngle = 30*(14 - skillActCount) + 60;

        if ((pAngle.z < maxAngle) && (pAngle.z > 135))
        {
            pAngle.z = maxAngle;
        }
        return pAngle;
    }
}
