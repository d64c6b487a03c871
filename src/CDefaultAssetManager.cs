/*
 * Substitutes fallback names for assets that belong to a downloadable sub-package but whose bundle
 * file is not yet under PATH_ASSETBUNDLE. ParseJson builds a package-id to asset-name table from a
 * platform-specific JSON text resource, and getInstance runs it once when it creates the shared
 * instance. CheckAsset and CheckAssetElement consult that table and the disk before substituting.
 * ReplaceToDefault and ReplaceToDefaultElement substitute by name pattern alone. The public
 * default_* fields hold the substitute names; only default_tex and default_ui_atlas get fixed
 * names here.
 */
using System;
using System.Collections.Generic;
using System.IO;
using BestHTTP.JSON;
using SLua;
using UnityEngine;

[CustomLuaClass]
public class CDefaultAssetManager
{
    public static CDefaultAssetManager m_instance;
    public string default_body = string.Empty;
    public string default_weapon = string.Empty;
    public string default_npc = string.Empty;
    public string default_monster = string.Empty;
    public string default_wing = string.Empty;
    public string default_efx = string.Empty;
    public string default_wav = string.Empty;
    public string default_sce = string.Empty;
    public string default_tex = "tu_bg_0";
    public string default_ui_atlas = "ui_atlas_default";

    /// <summary>
    /// Maps a package id to its asset file names, stored with the .asset suffix. ParseJson builds
    /// it, and CheckAsset and CheckAssetElement read it, so ParseJson must have run before either
    /// is called.
    /// </summary>
    private Dictionary<int, List<string>> m_dic_package_assets;
    private string SUFFIX_ASSETS = ".asset";
    private string SUFFIX_UNDERLINE = "_";
    private string KEY_AVA_N = "ava_n_";
    private string KEY_AVA_M = "ava_m_";
    private string KEY_EFX = "efx_";
    private string KEY_EFX_CHIBANG = "efx_chibang_";
    private string KEY_WAV = "wav_";
    private string KEY_SCE = "sce_";
    private string KEY_BODY = "body_";
    private string KEY_WEAPON = "weapon_";
    private string KEY_UI_ATLAS = "ui_atlas_";
    private string KEY_UI_TU_BG = "tu_bg_";
    private string KEY_UI_TU_SCE = "tu_sce_";
    private int m_totalPackage = -1;

    public CDefaultAssetManager()
    {

    }

    public void LogAsset(string assetOrgName)
    {
    }

    public void SaveHistoryAsset()
    {
    }

    /// <summary>
    /// Creates the instance and parses the sub-package table on the first call only; later calls
    /// return the same object without reading the resource again.
    /// </summary>
    public static CDefaultAssetManager getInstance()
    {
        if (m_instance == null)
        {
            m_instance = new CDefaultAssetManager();
            m_instance.ParseJson();
        }
        return m_instance;
    }

    #region ParseJson
    /// <summary>
    /// Loads the text resource txt/tb_subpackage_ plus the platform type, decodes it as a JSON
    /// object and treats each value, whatever its key, as a record with package_id and asset_name.
    /// Records with the same id are grouped: two records with package_id 2 put both names in the
    /// list for 2 and leave m_totalPackage at 2. Each call rebuilds the table from scratch.
    /// </summary>
    public void ParseJson()
    {
        m_totalPackage = 0;
        m_dic_package_assets = new Dictionary<int, List<string>>();
        string txt = UnityEngine.Resources.Load<TextAsset>("txt/tb_subpackage_"+GlobalPath.platType).text;
        Dictionary<string, object> subpackageDic = Json.Decode(txt) as Dictionary<string, object>;
        foreach (object packageData in subpackageDic.Values)
        {
            Dictionary<string, object> packageDic = (Dictionary<string, object>)packageData;
            if (packageDic != null)
            {
                int packageID = int.Parse(packageDic["package_id"].ToString());
                string assetName = packageDic["asset_name"].ToString();
                if (m_dic_package_assets.ContainsKey(packageID))
                {
                    m_dic_package_assets[packageID].Add(assetName);
                }
                else
                {
                    List<string> assetList = new List<string>();
                    assetList.Add(assetName);
                    m_dic_package_assets.Add(packageID, assetList);
                }
                if (packageID > m_totalPackage)
                {
                    m_totalPackage = packageID;
                }
            }
        }
    }
    #endregion

    /// <summary>
    /// Returns the original name when the asset is in no package or its bundle file exists;
    /// otherwise it returns a default chosen by name prefix. Table entries carry .asset, so the
    /// lookup adds the suffix when it is missing (efx_fire becomes efx_fire.asset), but the
    /// returned name keeps the caller's form.
    /// </summary>
    public string CheckAsset(string assetOrgName)
    {
        string assetName;
        if (!assetOrgName.EndsWith(SUFFIX_ASSETS))
        {
            assetName = string.Format("{0}{1}", assetOrgName, SUFFIX_ASSETS);
        }
        else
        {
            assetName = assetOrgName;
        }
        // A listed name that is missing from disk and matches no prefix does not end the scan; the
        // loop moves on and the original name is returned at the end.
        foreach (KeyValuePair<int, List<string>> kvp in m_dic_package_assets)
        {
            if (kvp.Value.Contains(assetName))
            {
                string assetPath = string.Format("{0}{1}", GlobalPath.PATH_ASSETBUNDLE, assetName);
                if (!File.Exists(assetPath))
                {
                    //判定是不是NPC 怪物 特效 场景 等 通用的资源
                    if (assetOrgName.StartsWith(KEY_AVA_N))
                    {
                        return default_npc;
                    }
                    else if (assetOrgName.StartsWith(KEY_AVA_M))
                    {
                        return default_monster;
                    }
                    else if (assetOrgName.StartsWith(KEY_EFX))
                    {
                        // efx_chibang_ also starts with efx_, so it is tested inside this branch
                        // to get default_wing rather than default_efx.
                        if (assetOrgName.StartsWith(KEY_EFX_CHIBANG))
                        {
                            return default_wing;
                        }
                        return default_efx;
                    }
                    else if (assetOrgName.StartsWith(KEY_WAV))
                    {
                        return default_wav;
                    }
                    else if (assetOrgName.StartsWith(KEY_SCE))
                    {
                        return default_sce;
                    }
                    else if (assetOrgName.StartsWith(KEY_UI_ATLAS))
                    {
                        return default_ui_atlas;
                    }
                    else if (assetOrgName.StartsWith(KEY_UI_TU_BG))
                    {
                        return default_tex;
                    }
                    else if (assetOrgName.StartsWith(KEY_UI_TU_SCE))
                    {
                        return default_tex;
                    }
                }
                else
                {
                    return assetOrgName;
                }
            }
        }
        return assetOrgName;
    }

    /// <summary>
    /// Builds part_&lt;folder&gt;_&lt;asset&gt;.asset from the element data; for example, folder f
    /// and asset body_01 give part_f_body_01.asset. When that name is listed but absent from disk,
    /// partAssetName is rewritten in place by prefix. The same object is returned in every case.
    /// </summary>
    public CAvatarElementData CheckAssetElement(CAvatarElementData data)
    {
        string assetName = string.Format("{0}{1}{2}{3}{4}{5}", "part", SUFFIX_UNDERLINE,
            data.partFolderName, SUFFIX_UNDERLINE, data.partAssetName, SUFFIX_ASSETS);
        foreach (KeyValuePair<int, List<string>> kvp in m_dic_package_assets)
        {
            if (kvp.Value.Contains(assetName))
            {
                string assetPath = string.Format("{0}{1}", GlobalPath.PATH_ASSETBUNDLE, assetName);
                if (!File.Exists(assetPath))
                {
                    if (data.partAssetName.StartsWith(KEY_BODY))
                    {
                        data.partAssetName = default_body;
                    }
                    if (data.partAssetName.StartsWith(KEY_WEAPON))
                    {
                        data.partAssetName = default_weapon;
                    }
                    break;
                }
                else
                {
                    return data;
                }
            }
        }
        return data;
    }

    /// <summary>
    /// Applies the same prefix rules as CheckAsset without checking the table or the disk. A name
    /// that matches no prefix comes back unchanged, and LoadSync and LoadAsynCallBack compare
    /// against that to decide whether to try the element rule.
    /// </summary>
    public string ReplaceToDefault(string assetOrgName)
    {
        //判定是不是NPC 怪物 特效 场景 等 通用的资源
        if (assetOrgName.StartsWith(KEY_AVA_N))
        {
            return default_npc;
        }
        else if (assetOrgName.StartsWith(KEY_AVA_M))
        {
            return default_monster;
        }
        else if (assetOrgName.StartsWith(KEY_EFX))
        {
            if (assetOrgName.StartsWith(KEY_EFX_CHIBANG))
            {
                return default_wing;
            }
            return default_efx;
        }
        else if (assetOrgName.StartsWith(KEY_WAV))
        {
            return default_wav;
        }
        else if (assetOrgName.StartsWith(KEY_SCE))
        {
            return default_sce;
        }
        else if (assetOrgName.StartsWith(KEY_UI_ATLAS))
        {
            return default_ui_atlas;
        }
        else if (assetOrgName.StartsWith(KEY_UI_TU_BG))
        {
            return default_tex;
        }
        else if (assetOrgName.StartsWith(KEY_UI_TU_SCE))
        {
            return default_tex;
        }
        return assetOrgName;
    }

    /// <summary>
    /// For a name containing body_ or weapon_, keeps segments 1 to 3, sets the first segment to
    /// part and replaces everything after with the matching default. For example,
    /// part_x_y_z_body_01 splits into part, x, y, z, body, 01 and becomes part_x_y_z_ followed by
    /// default_body. A matching name needs at least four underscore-separated segments, or the
    /// index throws.
    /// </summary>
    public string ReplaceToDefaultElement(string assetOrgName)
    {
        string[] fileArray = assetOrgName.Split('_');
        if (assetOrgName.Contains(KEY_BODY))
        {
            return string.Format("{0}{1}{2}{3}{4}{5}{6}{7}{8}", "part", SUFFIX_UNDERLINE,
                fileArray[1], SUFFIX_UNDERLINE, fileArray[2], SUFFIX_UNDERLINE, fileArray[3], SUFFIX_UNDERLINE, default_body);
        }
        else if (assetOrgName.Contains(KEY_WEAPON))
        {
            return string.Format("{0}{1}{2}{3}{4}{5}{6}{7}{8}", "part", SUFFIX_UNDERLINE,
                fileArray[1], SUFFIX_UNDERLINE, fileArray[2], SUFFIX_UNDERLINE, fileArray[3], SUFFIX_UNDERLINE, default_weapon);
        }

        return assetOrgName;
    }
}
