/*
 * Builds an avatar's skinned mesh from interchangeable parts. Each part asset (CAvaPartData) holds
 * a mesh, one material and the names of the bones it binds. CAvatarElementUpdate loads a part for
 * a slot and caches it per asset key; MergePart then recombines the submeshes, bones and materials
 * of every slot into the avatar's single SkinnedMeshRenderer. SetAvatar must run before SetData,
 * because it creates the working lists and collects the transforms used for bone lookup. A
 * one-shot callback reports a finished merge with the unit's uid.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using SLua;

public class CAvaPartData : ScriptableObject
{
    /// <summary>
    /// Bone names, matched against the avatar's transform names during merging.
    /// </summary>
    public string[] content;
    public Mesh mesh;
    public Material material;
}

[CustomLuaClass]
public class CAvatarElementData
{
    public uint avatarID;

    public string part;

    public string partAssetName;

    public string partFolderName;

    /// <summary>
    /// part is the slot key; the folder and asset names together build the asset key.
    /// </summary>
    public void SetData(string pPart, string pPartAssetName, string pPartFolderName)
    {
        part = pPart;
        partAssetName = pPartAssetName;
        partFolderName = pPartFolderName;
    }

}

[CustomLuaClass]
public class CAvatarElementUpdate : MonoBehaviour
{
    /// <summary>
    /// Index constants for the ArrayList built by GetPartDatas: slot 0 holds the combine list, 1
    /// the bone names, 2 the material.
    /// </summary>
    private const int T_cbi = 0;

    private const int T_bone = 1;

    private const int T_mat = 2;

    private const int T_tf = 3;

    public uint uid;

    GameObject m_avatar;

    SkinnedMeshRenderer m_smr;

    List<CombineInstance> m_combines;

    List<Transform> m_bones;

    List<Material> m_materials;

    /// <summary>
    /// One entry per part slot; setting a slot replaces that part, and each merge uses every slot
    /// present.
    /// </summary>
    public Dictionary<string, ArrayList> m_partDatas = new Dictionary<string, ArrayList>();

    /// <summary>
    /// Keyed by asset name, so a part that is used again, in any slot, skips loading.
    /// </summary>
    Dictionary<string, ArrayList> m_cacheAssetData = new Dictionary<string, ArrayList>();

    List<Transform> m_transforms;

    public EVENT_ELEMENT callback;

    #region opreate
    public void SetAvatar(GameObject pObj)
    {
        m_avatar = pObj;

        m_combines = new List<CombineInstance>();

        m_bones = new List<Transform>();

        m_materials = new List<Material>();

        // Includes inactive children, so bones under disabled objects still resolve by name.
        m_transforms = new List<Transform>(m_avatar.GetComponentsInChildren<Transform>(true));

        m_smr = m_avatar.GetComponent<SkinnedMeshRenderer>();
    }

    public void SetData(CAvatarElementData pData)
    {
        // The element data first passes through CheckAssetElement, and the data it returns decides
        // which part is loaded.
        pData = CDefaultAssetManager.getInstance().CheckAssetElement(pData);
        UpdatePart(pData.part, pData.partAssetName, pData.partFolderName);
    }

    public Material GetMaterial(string pPart, string pName = "")
    {
        // Matches by substring of the material name; when pName is given, the shader name must
        // also equal it exactly. The first match wins, and null is returned if nothing matches.
        for (int i = 0, max = m_smr.materials.Length; i < max; ++i)
        {
            if(m_smr.materials[i].name.Contains(pPart))
            {
                if(UtilString.IsNullOrEmpty(pName) == true)
                {
                    return m_smr.materials[i];
                }
                if(m_smr.materials[i].shader.name == pName)
                {
                    return m_smr.materials[i];
                }
            }
        }
        return null;
    }

    private void UpdatePart(string pPart, string pAssetName, string pFolderName)
    {
        // The same key serves the cache, the pool and the loader; folder "hair" and asset "01"
        // give "part_hair_01".
        string assetName = string.Format("{0}_{1}_{2}", "part", pFolderName, pAssetName);
        if (!m_cacheAssetData.ContainsKey(assetName))
        {
            CAvaPartData data = (CAvaPartData)CLoader.CPoolManager.GetInstance().GetDontDestroyObj(assetName);
            if (data != null)
            {
                m_cacheAssetData[assetName] = GetPartDatas(data);
                m_partDatas[pPart] = m_cacheAssetData[assetName];
                MergePart();
            }
            else
            {
                // The slot and the key travel as the load parameter and are read back, in that
                // order, by OnAssestLoadedCallBack; until the load arrives, the slot keeps its
                // earlier data.
                CLoaderManager.GetInstance().LoadAsyn(assetName, OnAssestLoadedCallBack, false, true, new List<string>() {pPart, assetName });
            }
        }
        else
        {
            m_partDatas[pPart] = m_cacheAssetData[assetName];
            MergePart();
        }
    }

    ArrayList GetPartDatas(CAvaPartData pData)
    {
        ArrayList datas = new ArrayList();
        // One CombineInstance per submesh, all sharing the same mesh, so MergePart can keep the
        // submeshes separate and give each its own material slot.
        List<CombineInstance> combines = new List<CombineInstance>();
        {
            int subMeshCount = pData.mesh.subMeshCount;
            CombineInstance comb;
            for (int j = 0; j < subMeshCount; j++)
            {
                comb = new CombineInstance();
                comb.mesh = pData.mesh;
                comb.subMeshIndex = j;
                combines.Add(comb);
            }
        }
        datas.Add(combines);
        datas.Add(pData.content);
        datas.Add(pData.material);
        return datas;
    }
    private void OnAssestLoadedCallBack(string assetName, UnityEngine.Object obj, object param)
    {
        // A load that finishes during a scene load is neither cached nor applied.
        if(CSceneManager.getInstance().IsLoading)
        {
            return;
        }

        List<string> ls = (List<string>)param;
        string part = ls[0];
        string cacheAssetName = ls[1];



        CAvaPartData data = obj as CAvaPartData;
		// A wrong asset type is logged along with the actual type, or "null".
		if (data == null)
		{
            Debug.LogError(string.Concat(cacheAssetName, " is not CAvaPartData ", obj == null ? "null" : obj.GetType().ToString()));
            return;
		}
        m_cacheAssetData[cacheAssetName] = GetPartDatas(data);
        m_partDatas[part] = m_cacheAssetData[cacheAssetName];
        MergePart();
    }
    [DoNotToLua]
    public void MergePart()
    {
        // Unity's overloaded equality treats a destroyed component as null, which covers async
        // loads that return after the component is destroyed.
        if (this == null || m_smr == null)
        {
            return;
        }





        // Each merge rebuilds the renderer from all slots rather than patching it.
        m_combines.Clear();
        m_bones.Clear();
        m_materials.Clear();
        List<CombineInstance> combines;
        string[] content;

        foreach (KeyValuePair<string, ArrayList> pi in m_partDatas)
        {
            combines = (List<CombineInstance>)pi.Value[T_cbi];
            content = (string[])pi.Value[T_bone];

            for (int i = 0; i < combines.Count; i++)
            {
                m_combines.Add(combines[i]);
            }
            for (int i = 0; i < content.Length; i++)
            {
                // Each bone name binds to the first transform with that name; names without a
                // match are skipped.
                for (int j = 0; j < m_transforms.Count; j++)
                {
                    if (content[i] == m_transforms[j].name)
                    {
                        m_bones.Add(m_transforms[j]);
                        break;
                    }
                }
            }
            // The part's one material serves each of its submeshes.
            for (int i = 0; i < combines.Count; i++)
            {
                m_materials.Add((Material)pi.Value[T_mat]);
            }
        }


        // An existing shared mesh is cleared and reused instead of being replaced.
        if (m_smr.sharedMesh == null)
        {
            m_smr.sharedMesh = new Mesh();
        }
        else
        {
            m_smr.sharedMesh.Clear();
        }
        m_smr.bones = m_bones.ToArray();
        m_smr.sharedMaterials = m_materials.ToArray();
        // mergeSubMeshes false keeps one submesh per combine instance, so sharedMaterials lines up
        // index by index; useMatrices false ignores the instance transforms.
        m_smr.sharedMesh.CombineMeshes(m_combines.ToArray(), false, false);

        // Only on the local player's avatar, body and weapon materials that use SQ/PlayerShader
        // switch to SQ/PlayerShaderOccTrans.
        if (CAvatarManager.getInstance().GetMyself() != null && uid == CAvatarManager.getInstance().GetMyself().avatarUid)
        {
            Material mat1 = GetMaterial("body_", "SQ/PlayerShader");
            if (mat1 != null)
            {
                mat1.shader = Shader.Find("SQ/PlayerShaderOccTrans");
            }

            Material mat2 = GetMaterial("weapon_", "SQ/PlayerShader");
            if (mat2 != null)
            {
                mat2.shader = Shader.Find("SQ/PlayerShaderOccTrans");
            }
        }

        if (callback != null)
        {
            // The callback is cleared before the call, so it fires once per registration and the
            // handler may register another.
            EVENT_ELEMENT e = callback;
            callback = null;
            e(uid);
        }
    }
    #endregion



}
