// Stand-in for Unity's coroutine types (engine not available here): Coroutine, YieldInstruction,
// WaitForSeconds, WaitForEndOfFrame, AsyncOperation, stepped by the frame driver.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class YieldInstruction
    {
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float m_seconds;

        public WaitForSeconds(float seconds)
        {
            m_seconds = seconds;
        }
    }

    public sealed class WaitForEndOfFrame : YieldInstruction
    {
    }

    /// <summary>
    /// Only isDone and progress exist here; Unity's AsyncOperation also has allowSceneActivation,
    /// priority and a completed event.
    /// </summary>
    public class AsyncOperation : YieldInstruction
    {
        public bool isDone { get; internal set; }

        public float progress { get; internal set; }

    }

    public sealed class Coroutine : YieldInstruction
    {
        private readonly MonoBehaviour m_owner;
        private readonly Stack<IEnumerator> m_stack = new Stack<IEnumerator>();
        internal readonly IEnumerator m_root;
        internal bool m_done;
        internal bool m_waitEndOfFrame;
        private float m_resumeAt;
        private object m_waitOn;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            m_owner = owner;
            m_root = routine;
            m_stack.Push(routine);
        }

        internal void Stop()
        {
            m_done = true;
            m_owner.m_coroutines.Remove(this);
        }

        internal bool Ready()
        {
            if (m_waitOn is AsyncOperation)
            {
                return ((AsyncOperation)m_waitOn).isDone;
            }
            if (m_waitOn is Coroutine)
            {
                return ((Coroutine)m_waitOn).m_done;
            }
            return Time.time + 1e-4f >= m_resumeAt;
        }

        // Runs the routine to its next yield and records what it waits on.
        internal void Step()
        {
            m_waitOn = null;
            m_waitEndOfFrame = false;
            m_resumeAt = 0f;
            while (m_stack.Count > 0 && !m_done)
            {
                IEnumerator top = m_stack.Peek();
                bool more;
                try
                {
                    more = top.MoveNext();
                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                    Stop();
                    return;
                }
                if (!more)
                {
                    m_stack.Pop();
                    continue;
                }
                object y = top.Current;
                if (y is IEnumerator)
                {
                    m_stack.Push((IEnumerator)y);
                    continue;
                }
                if (y is WaitForSeconds)
                {
                    m_resumeAt = Time.time + ((WaitForSeconds)y).m_seconds;
                }
                else if (y is WaitForEndOfFrame)
                {
                    m_waitEndOfFrame = true;
                }
                else if (y is AsyncOperation || y is Coroutine)
                {
                    m_waitOn = y;
                }
                else
                {
                    // null or anything else: resume next frame.
                    m_resumeAt = Time.time + Time.deltaTime * 0.5f;
                }
                return;
            }
            if (!m_done)
            {
                Stop();
            }
        }
    }
}
