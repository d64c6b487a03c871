// Stand-in for the iTween tweening library (not available here): MoveTo toward a position or along a
// Catmull-Rom path at a speed, after a delay, with onupdate / oncomplete sent as messages; Stop.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
    // Only linear easing is used by the game, so positions follow the curve parameter directly.
    public enum EaseType
    {
        linear,
    }

    private const float DEFAULT_TIME = 1f;
    private const int SAMPLES_PER_SECTION = 20;

    private Hashtable m_args;      // the caller's keys, lower-cased
    private Vector3[] m_path;      // the "path" points, null for a move to "position"
    private Vector3[] m_spline;    // the points with one extra control point at each end
    private Vector3 m_from;
    private Vector3 m_to;
    private float m_delay;
    private float m_time;
    private float m_elapsed;
    private bool m_started;
    private bool m_running = true;

    /// <summary>
    /// Moves target (world space) to args "position", or through args "path" (Vector3[], starting
    /// from the current position when it is not the first point). "speed" in units per second sets
    /// the time from the length, else it takes one second. A new move replaces one already running.
    /// </summary>
    public static void MoveTo(GameObject target, Hashtable args)
    {
        Stop(target);
        iTween tween = target.AddComponent<iTween>();
        tween.m_args = new Hashtable();
        foreach (DictionaryEntry e in args)
        {
            tween.m_args[e.Key.ToString().ToLowerInvariant()] = e.Value;
        }
        Vector3[] path = tween.m_args["path"] as Vector3[];
        tween.m_path = path != null ? (Vector3[])path.Clone() : null;
        tween.m_delay = tween.m_args.ContainsKey("delay") ? Convert.ToSingle(tween.m_args["delay"]) : 0f;
    }

    /// <summary>
    /// Stops every tween on target at once; they remove themselves.
    /// </summary>
    public static void Stop(GameObject target)
    {
        foreach (iTween tween in target.GetComponents<iTween>())
        {
            tween.Finish();
        }
    }

    void Update()
    {
        if (!m_running)
        {
            return;
        }
        if (m_delay > 0f)
        {
            m_delay -= Time.deltaTime;
            if (m_delay > 0f)
            {
                return;
            }
        }
        if (!m_started)
        {
            Begin();
        }

        m_elapsed += Time.deltaTime;
        float t = m_time > 0f ? Mathf.Clamp01(m_elapsed / m_time) : 1f;
        transform.position = t >= 1f ? m_to : PointAt(t);
        if (m_args["looktarget"] is Vector3)
        {
            transform.LookAt((Vector3)m_args["looktarget"]);
        }

        SendCallback("onupdate", m_args["onupdatetarget"] as GameObject, m_args["onupdateparams"]);
        // The update callback may have stopped this tween (to start another).
        if (!m_running || t < 1f)
        {
            return;
        }
        Finish();
        SendCallback("oncomplete", m_args["oncompletetarget"] as GameObject, null);
    }

    // Start values are taken when the delay has passed, as iTween does.
    private void Begin()
    {
        m_started = true;
        m_from = transform.position;
        float length;
        if (m_path != null && m_path.Length > 0)
        {
            BuildSpline();
            m_to = m_path[m_path.Length - 1];
            length = 0f;
            Vector3 prev = PointAt(0f);
            int samples = SAMPLES_PER_SECTION * (m_spline.Length - 3);
            for (int i = 1; i <= samples; i++)
            {
                Vector3 p = PointAt((float)i / samples);
                length += Vector3.Distance(prev, p);
                prev = p;
            }
        }
        else
        {
            m_path = null;
            m_to = m_args["position"] is Vector3 ? (Vector3)m_args["position"] : m_from;
            length = Vector3.Distance(m_from, m_to);
        }

        float speed = m_args.ContainsKey("speed") ? Convert.ToSingle(m_args["speed"]) : 0f;
        m_time = speed > 0f ? length / speed : DEFAULT_TIME;
    }

    // The path from the current position, with end control points mirrored so the curve passes
    // through every point.
    private void BuildSpline()
    {
        int offset = m_path[0] != m_from ? 1 : 0;
        Vector3[] pts = new Vector3[m_path.Length + offset];
        if (offset == 1)
        {
            pts[0] = m_from;
        }
        Array.Copy(m_path, 0, pts, offset, m_path.Length);
        if (pts.Length == 1)
        {
            pts = new Vector3[] { pts[0], pts[0] };
        }

        m_spline = new Vector3[pts.Length + 2];
        Array.Copy(pts, 0, m_spline, 1, pts.Length);
        m_spline[0] = pts[0] + (pts[0] - pts[1]);
        m_spline[m_spline.Length - 1] = pts[pts.Length - 1] + (pts[pts.Length - 1] - pts[pts.Length - 2]);
    }

    // t in 0..1: along the straight line, or the Catmull-Rom curve split evenly between sections.
    private Vector3 PointAt(float t)
    {
        if (m_spline == null)
        {
            return Vector3.Lerp(m_from, m_to, t);
        }
        int sections = m_spline.Length - 3;
        int cur = Mathf.Min(Mathf.FloorToInt(t * sections), sections - 1);
        float u = t * sections - cur;
        Vector3 a = m_spline[cur];
        Vector3 b = m_spline[cur + 1];
        Vector3 c = m_spline[cur + 2];
        Vector3 d = m_spline[cur + 3];
        return 0.5f * ((-a + 3f * b - 3f * c + d) * (u * u * u)
            + (2f * a - 5f * b + 4f * c - d) * (u * u)
            + (-a + c) * u
            + 2f * b);
    }

    // Message named by args[key], sent to target (default: the moved object).
    private void SendCallback(string key, GameObject target, object param)
    {
        string method = m_args[key] as string;
        if (string.IsNullOrEmpty(method))
        {
            return;
        }
        if (target == null)
        {
            target = gameObject;
        }
        target.SendMessage(method, param, SendMessageOptions.DontRequireReceiver);
    }

    private void Finish()
    {
        m_running = false;
        Destroy(this);
    }
}
