// Stand-in for UnityEngine's ParticleSystem (with MainModule and MinMaxCurve) and ParticleSystemRenderer
// (engine not available here): no particles are simulated; playing state and the main module's start values are real.

namespace UnityEngine
{
    public sealed class ParticleSystem : Component
    {
        [SerializeField]
        private MinMaxCurve m_startSize = 1f;
        [SerializeField]
        private MinMaxCurve m_startSpeed = 5f;
        [SerializeField]
        private MinMaxCurve m_startRotation = 0f;
        [SerializeField]
        private MinMaxCurve m_gravityModifier = 0f;
        private bool m_playing;

        // Only a constant is kept (no curves here).
        public struct MinMaxCurve
        {
            private float m_constant;

            public MinMaxCurve(float constant)
            {
                m_constant = constant;
            }

            public float constant
            {
                get { return m_constant; }
                set { m_constant = value; }
            }

            public static implicit operator MinMaxCurve(float constant)
            {
                return new MinMaxCurve(constant);
            }
        }

        // Like Unity, a view onto its system: setting a value changes the system.
        public struct MainModule
        {
            private readonly ParticleSystem m_system;

            internal MainModule(ParticleSystem system)
            {
                m_system = system;
            }

            public MinMaxCurve startSize
            {
                get { return m_system.m_startSize; }
                set { m_system.m_startSize = value; }
            }

            public MinMaxCurve startSpeed
            {
                get { return m_system.m_startSpeed; }
                set { m_system.m_startSpeed = value; }
            }

            public MinMaxCurve startRotation
            {
                get { return m_system.m_startRotation; }
                set { m_system.m_startRotation = value; }
            }

            public MinMaxCurve gravityModifier
            {
                get { return m_system.m_gravityModifier; }
                set { m_system.m_gravityModifier = value; }
            }
        }

        public MainModule main
        {
            get { return new MainModule(this); }
        }

        public bool isPlaying
        {
            get { return m_playing; }
        }

        // Play, Stop and Clear act on the child systems too, as Unity's defaults do.
        public void Play()
        {
            foreach (ParticleSystem ps in GetComponentsInChildren<ParticleSystem>(true))
            {
                ps.m_playing = true;
            }
        }

        public void Stop()
        {
            foreach (ParticleSystem ps in GetComponentsInChildren<ParticleSystem>(true))
            {
                ps.m_playing = false;
            }
        }

        // No particles exist here, so there are none to remove.
        public void Clear()
        {
        }
    }

    public sealed class ParticleSystemRenderer : Renderer
    {
    }
}
