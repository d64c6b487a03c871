// Stand-in for UnityEngine.Camera (engine not available here): no rendering; holds its settings
// and does the real projections from its transform, field of view and the Screen size.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
        public float fieldOfView = 60f;
        public float nearClipPlane = 0.3f;
        public float farClipPlane = 1000f;
        public bool orthographic;
        public float orthographicSize = 5f;
        public Rect rect = new Rect(0f, 0f, 1f, 1f);
        /// <summary>
        /// A plain field here, so writes into the array take effect directly; Unity's property
        /// returns a copy that must be assigned back.
        /// </summary>
        public float[] layerCullDistances = new float[32];

        /// <summary>The first enabled camera tagged MainCamera on an active object.</summary>
        public static Camera main
        {
            get
            {
                foreach (GameObject go in FrameDriver.SceneObjects)
                {
                    if (!go.m_destroyed && go.tag == "MainCamera" && go.activeInHierarchy)
                    {
                        Camera c = go.GetComponent<Camera>();
                        if (c != null && c.enabled)
                        {
                            return c;
                        }
                    }
                }
                return null;
            }
        }

        public int pixelWidth
        {
            get { return Mathf.RoundToInt(rect.width * Screen.width); }
        }

        public int pixelHeight
        {
            get { return Mathf.RoundToInt(rect.height * Screen.height); }
        }

        /// <summary>
        /// Private and read-only here; Unity's Camera.aspect is public and can be set.
        /// </summary>
        private float aspect
        {
            get { return pixelHeight == 0 ? 1f : (float)pixelWidth / pixelHeight; }
        }

        // Half extents of the view at distance z from the camera.
        private Vector2 HalfExtents(float z)
        {
            float h = orthographic ? orthographicSize : z * Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);
            return new Vector2(h * aspect, h);
        }

        public Vector3 WorldToViewportPoint(Vector3 position)
        {
            Vector3 local = Quaternion.Inverse(transform.rotation) * (position - transform.position);
            Vector2 half = HalfExtents(local.z);
            float x = half.x == 0f ? 0.5f : 0.5f + local.x / half.x * 0.5f;
            float y = half.y == 0f ? 0.5f : 0.5f + local.y / half.y * 0.5f;
            return new Vector3(x, y, local.z);
        }

        public Vector3 ViewportToWorldPoint(Vector3 position)
        {
            Vector2 half = HalfExtents(position.z);
            Vector3 local = new Vector3((position.x - 0.5f) * 2f * half.x, (position.y - 0.5f) * 2f * half.y, position.z);
            return transform.position + transform.rotation * local;
        }

        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 v = WorldToViewportPoint(position);
            return new Vector3(rect.x * Screen.width + v.x * pixelWidth, rect.y * Screen.height + v.y * pixelHeight, v.z);
        }

        public Ray ScreenPointToRay(Vector3 position)
        {
            Vector3 v = new Vector3((position.x - rect.x * Screen.width) / pixelWidth, (position.y - rect.y * Screen.height) / pixelHeight, nearClipPlane);
            Vector3 origin = ViewportToWorldPoint(v);
            Vector3 dir = orthographic ? transform.forward : origin - transform.position;
            return new Ray(origin, dir);
        }
    }
}
