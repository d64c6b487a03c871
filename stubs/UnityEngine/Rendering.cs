// Stand-in for UnityEngine's Shader, Material, Renderer, MeshRenderer and SkinnedMeshRenderer (engine
// not available here): nothing is drawn, but material properties, shaders and per-renderer instances are real state.
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class Shader : Object
    {
        private static readonly Dictionary<string, Shader> s_shaders = new Dictionary<string, Shader>();

        private Shader()
        {
        }

        // Shaders are not compiled here: any name gives the one shader object of that name.
        public static Shader Find(string name)
        {
            Shader s;
            // Never null here, unlike Unity's Shader.Find, which gives null for a shader name it
            // does not have.
            if (!s_shaders.TryGetValue(name, out s))
            {
                s = new Shader();
                s.name = name;
                s_shaders[name] = s;
            }
            return s;
        }
    }

    public class Material : Object
    {
        private Shader m_shader;
        private int m_renderQueue = -1;
        private Vector2 m_mainTextureOffset;
        // Replaced (not changed in place) on every set, so a memberwise Instantiate copy stays separate.
        private Dictionary<string, Color> m_colors = new Dictionary<string, Color>();
        private Dictionary<string, float> m_floats = new Dictionary<string, float>();
        private Dictionary<string, Texture> m_textures = new Dictionary<string, Texture>();

        // A material written inline in prefab or bundle JSON.
        private Material()
        {
        }

        public Material(Shader shader)
        {
            m_shader = shader;
        }

        public Material(Material source)
        {
            name = source.name;
            m_shader = source.m_shader;
            m_renderQueue = source.m_renderQueue;
            m_mainTextureOffset = source.m_mainTextureOffset;
            m_colors = source.m_colors;
            m_floats = source.m_floats;
            m_textures = source.m_textures;
        }

        public Shader shader
        {
            get { return m_shader; }
            set { m_shader = value; }
        }

        // -1 means the shader's queue; shaders here declare none, so that is Geometry (2000).
        public int renderQueue
        {
            get { return m_renderQueue >= 0 ? m_renderQueue : 2000; }
            set { m_renderQueue = value; }
        }

        public Texture mainTexture
        {
            get { return GetTexture("_MainTex"); }
            set { SetTexture("_MainTex", value); }
        }

        public Vector2 mainTextureOffset
        {
            get { return m_mainTextureOffset; }
            set { m_mainTextureOffset = value; }
        }

        public bool HasProperty(string propertyName)
        {
            // True only once the property has been set on this material, unlike Unity, which
            // answers from the shader's declared properties whether set or not.
            return m_colors.ContainsKey(propertyName) || m_floats.ContainsKey(propertyName) || m_textures.ContainsKey(propertyName);
        }

        public void SetColor(string propertyName, Color color)
        {
            m_colors = new Dictionary<string, Color>(m_colors);
            m_colors[propertyName] = color;
        }

        public Color GetColor(string propertyName)
        {
            Color c;
            return m_colors.TryGetValue(propertyName, out c) ? c : default(Color);
        }

        public void SetFloat(string propertyName, float value)
        {
            m_floats = new Dictionary<string, float>(m_floats);
            m_floats[propertyName] = value;
        }

        public float GetFloat(string propertyName)
        {
            float f;
            return m_floats.TryGetValue(propertyName, out f) ? f : 0f;
        }

        public void SetTexture(string propertyName, Texture texture)
        {
            m_textures = new Dictionary<string, Texture>(m_textures);
            m_textures[propertyName] = texture;
        }

        public Texture GetTexture(string propertyName)
        {
            Texture t;
            return m_textures.TryGetValue(propertyName, out t) ? t : null;
        }
    }

    public class Renderer : Component
    {
        [SerializeField]
        private bool m_Enabled = true;
        [SerializeField]
        private Material[] m_Materials = new Material[0];
        // Materials this renderer instanced itself (not serialized: a copy instances its own again).
        private HashSet<Material> m_instanced;

        public bool enabled
        {
            get { return m_Enabled; }
            set { m_Enabled = value; }
        }

        public Material sharedMaterial
        {
            get { return m_Materials.Length > 0 ? m_Materials[0] : null; }
            set
            {
                if (m_Materials.Length == 0)
                {
                    m_Materials = new Material[1];
                }
                m_Materials[0] = value;
            }
        }

        public Material[] sharedMaterials
        {
            get { return (Material[])m_Materials.Clone(); }
            set { m_Materials = value != null ? (Material[])value.Clone() : new Material[0]; }
        }

        // Like Unity: reading gives this renderer its own copy of the material, made once and then
        // kept in its slot (so sharedMaterial returns it too).
        public Material material
        {
            get
            {
                if (m_Materials.Length == 0)
                {
                    return null;
                }
                Instance(0);
                return m_Materials[0];
            }
            set { sharedMaterial = value; }
        }

        public Material[] materials
        {
            get
            {
                for (int i = 0; i < m_Materials.Length; i++)
                {
                    Instance(i);
                }
                return (Material[])m_Materials.Clone();
            }
            set { sharedMaterials = value; }
        }

        private void Instance(int i)
        {
            Material m = m_Materials[i];
            if (m == null)
            {
                return;
            }
            if (m_instanced == null)
            {
                m_instanced = new HashSet<Material>();
            }
            if (!m_instanced.Contains(m))
            {
                Material copy = new Material(m);
                copy.name = m.name + " (Instance)";
                m_instanced.Add(copy);
                m_Materials[i] = copy;
            }
        }
    }

    public class MeshRenderer : Renderer
    {
    }

    public class SkinnedMeshRenderer : Renderer
    {
        [SerializeField]
        private Mesh m_Mesh;
        [SerializeField]
        private Transform[] m_Bones = new Transform[0];
        [SerializeField]
        private Bounds m_AABB;
        [SerializeField]
        private bool m_hasBounds;

        public Mesh sharedMesh
        {
            get { return m_Mesh; }
            set { m_Mesh = value; }
        }

        public Transform[] bones
        {
            get { return (Transform[])m_Bones.Clone(); }
            set { m_Bones = value != null ? (Transform[])value.Clone() : new Transform[0]; }
        }

        // The box set on the renderer, else the mesh's own bounds.
        public Bounds localBounds
        {
            get
            {
                if (m_hasBounds || m_Mesh == null)
                {
                    return m_AABB;
                }
                return m_Mesh.bounds;
            }
            set
            {
                m_AABB = value;
                m_hasBounds = true;
            }
        }
    }
}
