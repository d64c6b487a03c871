// Stand-in for UnityEngine.TextMesh (engine not available here): 3D text whose text, colour and font
// are kept; nothing is drawn.

namespace UnityEngine
{
    public sealed class TextMesh : Component
    {
        [SerializeField]
        private string m_Text = string.Empty;
        [SerializeField]
        private Color m_Color = Color.white;
        [SerializeField]
        private Font m_Font;

        public string text
        {
            get { return m_Text; }
            set { m_Text = value; }
        }

        public Color color
        {
            get { return m_Color; }
            set { m_Color = value; }
        }

        public Font font
        {
            get { return m_Font; }
            set { m_Font = value; }
        }
    }
}
