/*
 * Holds FXController settings on the prefab. FXController copies them in Awake and then destroys
 * this component; a non-empty listEffect makes it add a CEffectMove.
 */
using UnityEngine;
using SLua;

[ExecuteInEditMode]
public class FXControllerData : MonoBehaviour
{
    public bool remove_parent = true;
    public float duration = 2.0f;
    public bool dontRecycle = false;

    public bool IsLoop = false;

    public bool PlayOnActive = true;

    public BaseEffect[] childrenEfxSet;

    public Material[] mListMaterial;
    public string[] mListProperty;
    public string[] mListTextureName;

    public EffectNum[] listEffect;
}
