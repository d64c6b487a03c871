// Stand-in for UnityEngine's legacy Animation, AnimationState, AnimationClip and WrapMode (engine not
// available here): nothing is sampled, but states play, fade and advance with game time, and non-looping ones end.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum WrapMode
    {
        Default = 0,
        Once = 1,
        Clamp = 1,
        Loop = 2,
        PingPong = 4,
        ClampForever = 8
    }

    // A clip's length and wrap mode are data here (no curves).
    public sealed class AnimationClip : Object
    {
        private float m_length;
        private WrapMode m_wrapMode;

        public float length
        {
            get { return m_length; }
        }

        public WrapMode wrapMode
        {
            get { return m_wrapMode; }
            set { m_wrapMode = value; }
        }
    }

    // Time is counted lazily: every read or write first adds the game time passed since the last one
    // (while the state is enabled and its Animation is active and enabled).
    public sealed class AnimationState
    {
        private readonly Animation m_owner;
        private readonly AnimationClip m_clip;
        private readonly string m_name;
        private WrapMode m_wrapMode;
        private bool m_enabled;
        private float m_time;
        private float m_speed = 1f;
        private float m_weight;
        private float m_fadeTarget;
        private float m_fadeRate;
        private float m_stamp;

        internal AnimationState(Animation owner, AnimationClip clip)
        {
            m_owner = owner;
            m_clip = clip;
            m_name = clip.name;
            m_wrapMode = clip.wrapMode;
            m_stamp = Time.time;
        }

        public string name
        {
            get { return m_name; }
        }

        public AnimationClip clip
        {
            get { return m_clip; }
        }

        public float length
        {
            get { return m_clip.length; }
        }

        public WrapMode wrapMode
        {
            get { return m_wrapMode; }
            set
            {
                Sync();
                m_wrapMode = value;
            }
        }

        public bool enabled
        {
            get
            {
                Sync();
                return m_enabled;
            }
            set
            {
                Sync();
                m_enabled = value;
            }
        }

        public float time
        {
            get
            {
                Sync();
                return m_time;
            }
            set
            {
                Sync();
                m_time = value;
            }
        }

        public float speed
        {
            get
            {
                Sync();
                return m_speed;
            }
            set
            {
                Sync();
                m_speed = value;
            }
        }

        internal void Sync()
        {
            float now = Time.time;
            float dt = now - m_stamp;
            m_stamp = now;
            if (!m_enabled || dt <= 0f || !m_owner.isActiveAndEnabled)
            {
                return;
            }
            m_time += dt * m_speed;
            if (m_fadeRate > 0f)
            {
                m_weight = Mathf.MoveTowards(m_weight, m_fadeTarget, dt * m_fadeRate);
                if (m_weight == m_fadeTarget)
                {
                    m_fadeRate = 0f;
                    if (m_fadeTarget == 0f)
                    {
                        Stop();
                        return;
                    }
                }
            }
            WrapMode w = m_wrapMode != WrapMode.Default ? m_wrapMode : m_owner.wrapMode;
            if ((w == WrapMode.Once || w == WrapMode.Default) && (m_speed >= 0f ? m_time >= length : m_time <= 0f))
            {
                // A clip that plays once stops at its end and rewinds, as in Unity.
                Stop();
            }
        }

        internal void Play()
        {
            Sync();
            m_enabled = true;
            m_weight = 1f;
            m_fadeRate = 0f;
        }

        internal void FadeTo(float target, float fadeLength)
        {
            Sync();
            if (!m_enabled)
            {
                m_enabled = true;
                m_weight = 0f;
            }
            m_fadeTarget = target;
            m_fadeRate = 1f / fadeLength;
        }

        internal void Stop()
        {
            m_enabled = false;
            m_time = 0f;
            m_fadeRate = 0f;
        }
    }

    public sealed class Animation : Behaviour, IEnumerable
    {
        [SerializeField]
        private AnimationClip m_Animation;
        [SerializeField]
        private AnimationClip[] m_Animations = new AnimationClip[0];
        [SerializeField]
        private WrapMode m_WrapMode = WrapMode.Default;
        [SerializeField]
        private bool m_PlayAutomatically = true;
        private List<AnimationState> m_states;
        private bool m_autoPlayChecked;

        // The default clip.
        public AnimationClip clip
        {
            get { return m_Animation; }
            set
            {
                m_Animation = value;
                if (m_states != null && value != null && Find(m_states, value.name) == null)
                {
                    m_states.Add(new AnimationState(this, value));
                }
            }
        }

        public bool playAutomatically
        {
            get { return m_PlayAutomatically; }
            set { m_PlayAutomatically = value; }
        }

        // Used by states whose own wrap mode is Default.
        public WrapMode wrapMode
        {
            get { return m_WrapMode; }
            set { m_WrapMode = value; }
        }

        public bool isPlaying
        {
            get
            {
                foreach (AnimationState s in States)
                {
                    if (s.enabled)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        public AnimationState this[string name]
        {
            get { return Find(States, name); }
        }

        public bool IsPlaying(string name)
        {
            AnimationState s = this[name];
            return s != null && s.enabled;
        }

        public bool Play()
        {
            return m_Animation != null && Play(m_Animation.name);
        }

        // Stops the other states; a state already playing goes on without rewinding.
        public bool Play(string animation)
        {
            AnimationState target = this[animation];
            if (target == null)
            {
                Debug.LogWarning("The animation state " + animation + " could not be played because it couldn't be found!");
                return false;
            }
            // With no layers here, every other state stops, whereas Unity's default play mode
            // stops only states on the same layer.
            foreach (AnimationState s in m_states)
            {
                if (s != target)
                {
                    s.Sync();
                    s.Stop();
                }
            }
            target.Play();
            return true;
        }

        public void Stop()
        {
            foreach (AnimationState s in States)
            {
                s.Sync();
                s.Stop();
            }
        }

        public void CrossFade(string animation)
        {
            CrossFade(animation, 0.3f);
        }

        // Fades the state in over fadeLength seconds and the others out; they stop when faded out.
        public void CrossFade(string animation, float fadeLength)
        {
            AnimationState target = this[animation];
            if (target == null)
            {
                Debug.LogWarning("The animation state " + animation + " could not be played because it couldn't be found!");
                return;
            }
            if (fadeLength <= 0f)
            {
                Play(animation);
                return;
            }
            // Fades out enabled states on every layer, whereas Unity's default cross-fade affects
            // only the target's layer.
            foreach (AnimationState s in m_states)
            {
                if (s != target && s.enabled)
                {
                    s.FadeTo(0f, fadeLength);
                }
            }
            target.FadeTo(1f, fadeLength);
        }

        public IEnumerator GetEnumerator()
        {
            return States.ToArray().GetEnumerator();
        }

        private static AnimationState Find(List<AnimationState> states, string name)
        {
            foreach (AnimationState s in states)
            {
                if (s.name == name)
                {
                    return s;
                }
            }
            return null;
        }

        // One state per clip, made on first use. No engine message reaches this component, so
        // playAutomatically starts the default clip at the first use once the object is in the scene.
        private List<AnimationState> States
        {
            get
            {
                if (m_states == null)
                {
                    m_states = new List<AnimationState>();
                    foreach (AnimationClip c in m_Animations)
                    {
                        if (c != null && Find(m_states, c.name) == null)
                        {
                            m_states.Add(new AnimationState(this, c));
                        }
                    }
                    if (m_Animation != null && Find(m_states, m_Animation.name) == null)
                    {
                        m_states.Add(new AnimationState(this, m_Animation));
                    }
                }
                if (!m_autoPlayChecked && m_awoken)
                {
                    m_autoPlayChecked = true;
                    if (m_PlayAutomatically && m_Animation != null && isActiveAndEnabled)
                    {
                        Find(m_states, m_Animation.name).Play();
                    }
                }
                return m_states;
            }
        }
    }
}
