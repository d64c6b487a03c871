/*
 * Points an arrow sprite along the joystick direction each frame, reading state from the
 * CJoySystem singleton, and shows the arrow only while the stick is pressed, movable and
 * deflected.
 */
using UnityEngine;

public class CJoyArrow : MonoBehaviour {
    public UISprite arrowSprite;

    private void Start()
    {
        arrowSprite = GetComponentInChildren<UISprite>();
    }

    private void Update()
    {
        CJoySystem joySystem = CJoySystem.getInstance();

        if (!joySystem.IsActive)
        {
            return;
        }

        if (joySystem.IsPress && joySystem.IsCanMove)
        {
            if (joySystem.Direction != Vector3.zero)
            {
                // Vector3.Angle returns an unsigned angle from up, and the x sign chooses the
                // side: direction (1,0,0) gives 90, which becomes -90, while (-1,0,0) stays at 90.
                float angle = Vector3.Angle(Vector3.up, joySystem.Direction);
                if (joySystem.Direction.x < 0)
                {
                    angle *= 1;
                }
                else
                {
                    angle *= -1;
                }

                transform.localEulerAngles = Vector3.zero;
                transform.Rotate(Vector3.forward, angle, Space.World);
            }
        }
        else
        {
            if (transform.localEulerAngles != Vector3.zero)
            {
                transform.localEulerAngles = Vector3.zero;
            }
        }

        float alpha = joySystem.IsPress && joySystem.Direction != Vector3.zero && joySystem.IsCanMove ? 1 : 0;
        if (arrowSprite.alpha != alpha)
        {
            arrowSprite.alpha = alpha;
        }
    }
}
