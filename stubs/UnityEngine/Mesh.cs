// Stand-in for UnityEngine's Mesh, MeshFilter and CombineInstance (engine not available here): real vertex,
// uv, normal and per-submesh triangle data, bounds, normals and CombineMeshes as a concatenation; nothing is drawn.
using System.Collections.Generic;

namespace UnityEngine
{
    public struct CombineInstance
    {
        public Mesh mesh;
        public int subMeshIndex;
    }

    public sealed class Mesh : Object
    {
        // Arrays are replaced, never changed in place, so copies (Instantiate, MeshFilter.mesh) stay separate.
        private Vector3[] m_vertices = new Vector3[0];
        private Vector2[] m_uv = new Vector2[0];
        private Vector3[] m_normals = new Vector3[0];
        private int[][] m_subMeshes = { new int[0] };
        private Bounds m_bounds;

        public Vector3[] vertices
        {
            get { return (Vector3[])m_vertices.Clone(); }
            set
            {
                m_vertices = (Vector3[])value.Clone();
                RecalculateBounds();
            }
        }

        public Vector2[] uv
        {
            get { return (Vector2[])m_uv.Clone(); }
            set { m_uv = (Vector2[])value.Clone(); }
        }

        public Vector3[] normals
        {
            get { return (Vector3[])m_normals.Clone(); }
            set { m_normals = (Vector3[])value.Clone(); }
        }

        // All submeshes' triangles; setting makes one submesh.
        public int[] triangles
        {
            get
            {
                List<int> all = new List<int>();
                foreach (int[] t in m_subMeshes)
                {
                    all.AddRange(t);
                }
                return all.ToArray();
            }
            set
            {
                // Unlike Unity, which rejects a triangle array whose length is not a multiple of
                // three or whose indices point past the vertices, this stub stores any array as
                // given; an out-of-range index only fails later, when RecalculateNormals reads the
                // vertex it names.
                m_subMeshes = new int[][] { (int[])value.Clone() };
                RecalculateBounds();
            }
        }

        public int subMeshCount
        {
            get { return m_subMeshes.Length; }
            set
            {
                int[][] s = new int[value][];
                for (int i = 0; i < value; i++)
                {
                    s[i] = i < m_subMeshes.Length ? m_subMeshes[i] : new int[0];
                }
                m_subMeshes = s;
            }
        }

        public Bounds bounds
        {
            get { return m_bounds; }
            set { m_bounds = value; }
        }

        public void Clear()
        {
            m_vertices = new Vector3[0];
            m_uv = new Vector2[0];
            m_normals = new Vector3[0];
            m_subMeshes = new int[][] { new int[0] };
            m_bounds = default(Bounds);
        }

        public void RecalculateBounds()
        {
            if (m_vertices.Length == 0)
            {
                m_bounds = default(Bounds);
                return;
            }
            Vector3 lo = m_vertices[0], hi = m_vertices[0];
            foreach (Vector3 v in m_vertices)
            {
                lo = new Vector3(Mathf.Min(lo.x, v.x), Mathf.Min(lo.y, v.y), Mathf.Min(lo.z, v.z));
                hi = new Vector3(Mathf.Max(hi.x, v.x), Mathf.Max(hi.y, v.y), Mathf.Max(hi.z, v.z));
            }
            m_bounds = new Bounds((lo + hi) * 0.5f, hi - lo);
        }

        // Each vertex gets the normalized sum of the face normals of its triangles.
        public void RecalculateNormals()
        {
            Vector3[] n = new Vector3[m_vertices.Length];
            foreach (int[] tris in m_subMeshes)
            {
                for (int i = 0; i + 2 < tris.Length; i += 3)
                {
                    Vector3 a = m_vertices[tris[i]], b = m_vertices[tris[i + 1]], c = m_vertices[tris[i + 2]];
                    Vector3 f = Vector3.Cross(b - a, c - a);
                    n[tris[i]] += f;
                    n[tris[i + 1]] += f;
                    n[tris[i + 2]] += f;
                }
            }
            for (int i = 0; i < n.Length; i++)
            {
                n[i] = n[i].normalized;
            }
            m_normals = n;
        }

        // Appends every instance's mesh (all its vertices, as Unity does) and its chosen submesh's
        // triangles: one submesh per instance, or one in all when mergeSubMeshes. CombineInstance
        // carries no matrix here, so useMatrices changes nothing.
        public void CombineMeshes(CombineInstance[] combine, bool mergeSubMeshes, bool useMatrices)
        {
            List<Vector3> verts = new List<Vector3>();
            List<Vector2> uvs = new List<Vector2>();
            List<Vector3> norms = new List<Vector3>();
            List<int[]> subs = new List<int[]>();
            bool anyUv = false, anyNormals = false;
            foreach (CombineInstance ci in combine)
            {
                if (ci.mesh != null)
                {
                    anyUv |= ci.mesh.m_uv.Length > 0;
                    anyNormals |= ci.mesh.m_normals.Length > 0;
                }
            }
            foreach (CombineInstance ci in combine)
            {
                Mesh m = ci.mesh;
                if (m == null)
                {
                    continue;
                }
                int baseIndex = verts.Count;
                verts.AddRange(m.m_vertices);
                for (int i = 0; i < m.m_vertices.Length; i++)
                {
                    if (anyUv)
                    {
                        uvs.Add(i < m.m_uv.Length ? m.m_uv[i] : Vector2.zero);
                    }
                    if (anyNormals)
                    {
                        norms.Add(i < m.m_normals.Length ? m.m_normals[i] : Vector3.zero);
                    }
                }
                int[] src = ci.subMeshIndex >= 0 && ci.subMeshIndex < m.m_subMeshes.Length ? m.m_subMeshes[ci.subMeshIndex] : new int[0];
                int[] tris = new int[src.Length];
                for (int i = 0; i < src.Length; i++)
                {
                    tris[i] = src[i] + baseIndex;
                }
                subs.Add(tris);
            }
            m_vertices = verts.ToArray();
            m_uv = uvs.ToArray();
            m_normals = norms.ToArray();
            if (mergeSubMeshes || subs.Count == 0)
            {
                List<int> all = new List<int>();
                foreach (int[] t in subs)
                {
                    all.AddRange(t);
                }
                m_subMeshes = new int[][] { all.ToArray() };
            }
            else
            {
                m_subMeshes = subs.ToArray();
            }
            RecalculateBounds();
        }
    }

    public class MeshFilter : Component
    {
        [SerializeField]
        private Mesh m_Mesh;
        // Whether m_Mesh is this filter's own (set through mesh, or copied on first read).
        private bool m_owned;

        public Mesh sharedMesh
        {
            get { return m_Mesh; }
            set
            {
                m_Mesh = value;
                m_owned = false;
            }
        }

        // Like Unity: reading gives this filter its own copy of a shared mesh, made once.
        public Mesh mesh
        {
            // With no mesh assigned this returns null, unlike Unity, which creates and assigns a
            // new empty mesh.
            get
            {
                if (m_Mesh != null && !m_owned)
                {
                    Mesh copy = Instantiate(m_Mesh);
                    copy.name = m_Mesh.name + " Instance";
                    m_Mesh = copy;
                    m_owned = true;
                }
                return m_Mesh;
            }
            set
            {
                m_Mesh = value;
                m_owned = true;
            }
        }
    }
}
