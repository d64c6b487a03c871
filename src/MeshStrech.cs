/*
 * In play and edit mode, keeps the camera orthographic with a size of half the screen height, and
 * scales this object to the camera's pixel width and height.
 */
using UnityEngine;

[ExecuteInEditMode]
public class MeshStrech : MonoBehaviour
{
    public Camera camera;

    void OnEnable()
    {
        SetScale();
    }

    void Update()
    {
        SetScale();
    }

    void SetScale()
    {
        if (camera == null)
            return;

        camera.orthographic = true;
        // Integer division, so an odd screen height drops half a unit.
        camera.orthographicSize = Screen.height / 2;
        gameObject.transform.localScale = new Vector3(camera.pixelWidth, camera.pixelHeight, 1f);
    }
}
