/*
 * Flips a card by playing TweenRotation on its front (positive) and back (reverse) objects, adding
 * the tween components when absent. The tweens' own settings define the motion; duration is not
 * applied here.
 */
using UnityEngine;

[SLua.CustomLuaClass]
public class CTweenFlipCards : MonoBehaviour
{
    TweenRotation mPositiveTween;
    TweenRotation mReverseTween;

    public GameObject positive;
    public GameObject reverse;

    public float duration = 1.0f;

    private Vector3 posEuler = new Vector3(0, 90f, 0);

    void Start()
    {
        mPositiveTween = positive.GetComponent<TweenRotation>();
        if (mPositiveTween == null)
        {
            mPositiveTween = positive.AddComponent<TweenRotation>();
        }

        mReverseTween = reverse.GetComponent<TweenRotation>();
        if (mReverseTween == null)
        {
            mReverseTween = reverse.AddComponent<TweenRotation>();
        }

        // Disabled so nothing plays until one of the play methods is called.
        mPositiveTween.enabled = false;
        mReverseTween.enabled = false;
    }

    public void OnPlayPositive()
    {
        // The front starts unrotated and the back starts turned 90 degrees about y, edge-on.
        mPositiveTween.transform.localRotation = Quaternion.identity;
        mReverseTween.transform.localRotation = Quaternion.Euler(posEuler);

        mPositiveTween.enabled = true;
        mPositiveTween.ResetToBeginning();
        mPositiveTween.PlayForward();
        mReverseTween.enabled = false;
    }

    /// <summary>
    /// Rotations are not reset here, so this continues from the state OnPlayPositive left.
    /// </summary>
    public void OnPlayReverse()
    {
        mReverseTween.enabled = true;
        mReverseTween.ResetToBeginning();
        mReverseTween.PlayForward();
        mPositiveTween.enabled = false;
    }
}
