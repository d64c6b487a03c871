// Stand-in for UnityEngine's AudioSource and AudioDataLoadState (engine not available here): no sound is
// made, but a source plays for its clip's length in game time (for ever when looping), pauses and stops.

namespace UnityEngine
{
    public enum AudioDataLoadState
    {
        Unloaded = 0,
        Loading = 1,
        Loaded = 2,
        Failed = 3
    }

    // Play position is counted lazily from game time: m_time at m_stamp, advancing while playing.
    public sealed class AudioSource : Behaviour
    {
        // AudioClip carries no length here, so every clip lasts this long.
        private const float ClipLength = 1f;

        [SerializeField]
        private AudioClip m_audioClip;
        [SerializeField]
        private float m_Volume = 1f;
        [SerializeField]
        private bool m_Loop;
        [SerializeField]
        private bool m_PlayOnAwake = true;
        private bool m_playing;
        private bool m_paused;
        private float m_time;
        private float m_stamp;
        private bool m_awakeChecked;

        public AudioClip clip
        {
            get { return m_audioClip; }
            set { m_audioClip = value; }
        }

        public float volume
        {
            get { return m_Volume; }
            set { m_Volume = Mathf.Clamp01(value); }
        }

        public bool loop
        {
            get { return m_Loop; }
            set
            {
                Sync();
                m_Loop = value;
            }
        }

        public bool playOnAwake
        {
            get { return m_PlayOnAwake; }
            set { m_PlayOnAwake = value; }
        }

        public bool isPlaying
        {
            get
            {
                Sync();
                return m_playing && !m_paused && isActiveAndEnabled;
            }
        }

        // Seconds into the clip.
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

        // Starts the clip from the beginning (a paused source goes on from where it was).
        public void Play()
        {
            Sync();
            if (!isActiveAndEnabled)
            {
                Debug.LogWarning("Can not play a disabled audio source");
                return;
            }
            if (m_audioClip == null)
            {
                return;
            }
            if (!m_paused)
            {
                m_time = 0f;
            }
            m_playing = true;
            m_paused = false;
        }

        public void Pause()
        {
            Sync();
            if (m_playing)
            {
                m_paused = true;
            }
        }

        public void Stop()
        {
            Sync();
            m_playing = false;
            m_paused = false;
            m_time = 0f;
        }

        private void Sync()
        {
            float now = Time.time;
            float dt = now - m_stamp;
            m_stamp = now;
            // No engine message reaches this component: playOnAwake takes effect at the first use
            // once the object is in the scene.
            if (!m_awakeChecked && m_awoken)
            {
                m_awakeChecked = true;
                if (m_PlayOnAwake && m_audioClip != null && isActiveAndEnabled)
                {
                    m_playing = true;
                    m_time = 0f;
                    return;
                }
            }
            if (!m_playing || m_paused || dt <= 0f || !isActiveAndEnabled)
            {
                return;
            }
            m_time += dt;
            if (m_time >= ClipLength)
            {
                if (m_Loop)
                {
                    m_time %= ClipLength;
                }
                else
                {
                    m_playing = false;
                    m_time = 0f;
                }
            }
        }
    }
}
