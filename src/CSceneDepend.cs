/*
 * Assigns textures to a list of materials when the component starts, then drops its lists and
 * disables itself. For each material, the entries at the same index in the texture and property
 * arrays are '|'-separated lists paired by position. Each texture is looked up in the pool first,
 * loaded synchronously if it is absent there, and replaced by the default texture when loading
 * fails.
 */
using UnityEngine;
using CLoader;

public class CSceneDepend : MonoBehaviour {

    public Material[] mListMaterial;
    public string[] mListProperty;
    public string[] mListTextureName;

    // Use this for initialization
	void Start () {
        //加载真正的资源
        this.LoadAssetAndSet();
	}

    /// <summary>
    /// 加载资源并赋值
    /// </summary>
    private void LoadAssetAndSet()
    {
        // Without materials nothing is assigned and the component stays enabled.
        if (mListMaterial == null || mListMaterial.Length == 0)
        {
            Debug.Log("list is null");
            return;
        }

        //遍历材料并设置参数
        for (int i = 0; i < mListMaterial.Length; i++)
        {
            var pMaterial = mListMaterial[i];
            if (pMaterial != null)
            {
                // The j-th name here pairs with the j-th property name; for example "a|b" with
                // "_MainTex|_BumpMap" sets two textures.
                string[] listTextName = mListTextureName[i].Split('|');
                string[] listProperty = mListProperty[i].Split('|');

                //遍历参数并赋值
                for (int j = 0; j < listTextName.Length; j++)
                {
                    Texture pTex = null;
                    string strPath = listTextName[j];
                    // An empty name leaves pTex null, so the property is set to no texture.
                    if (!string.IsNullOrEmpty(strPath))
                    {
                        pTex = (Texture)CPoolManager.GetInstance().GetTempObj(strPath);
                        // 如果没有加载上，直接进行加载
                        if (pTex == null)
                        {
                            UnityEngine.Object pObj = CLoaderManager.GetInstance().LoadSync<UnityEngine.Object>(strPath, false, false, false);
                            if (pObj != null)
                            {
                                pTex = (Texture)pObj;
                            }
                            else
                            {
                                pTex = (Texture)CLoaderManager.GetInstance().LoadSync<UnityEngine.Object>(CDefaultAssetManager.getInstance().default_tex, false, false, false);
                            }
                        }
                    }
                    pMaterial.SetTexture(listProperty[j], pTex);
                }
            }
        }

        //删除所有关联内容
        this.mListMaterial = null;
        this.mListProperty = null;
        this.mListTextureName = null;
        this.enabled = false;
    }
}
