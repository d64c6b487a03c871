/*
 * Plays a frame animation on a UITexture by loading Resources textures named nameFolder/namePrefix
 * plus the frame number, at fps frames per second. Playback starts in Start and stops after the
 * last frame unless isLoop is set. A Lua function is called when the shown frame equals
 * TargetFrame.
 */
using UnityEngine;

public class TextureAnimation : MonoBehaviour {
    #region Member Field
    public string namePrefix = string.Empty;
    public string nameFolder = string.Empty;
    public int totalFrame;
    public string eventID = string.Empty;
    public float fps = 15f;
    public int TargetFrame;
    public bool isLoop;

    private int currentFrame;
    private UITexture TextureUI;
    private float timeElipsed;
    private bool inMotion;
    #endregion

    #region Monobehaviour
    /// <summary>
    /// Awake
    /// </summary>
    void Awake()
    {
        if (TextureUI == null)
        {
            TextureUI = GetComponent<UITexture>();
        }
    }
    
    /// <summary>
    /// Start
    /// </summary>
    void Start()
    {
        this.currentFrame = 0;
        this.inMotion = true;
    }
    
    /// <summary>
    /// Update
    /// </summary>
    void Update()
    {
        if (this.inMotion)
        {
            AutoPlayTexture();
        }
    }
    #endregion

    #region Public Method
    public void PlayAnim()
    {
        this.inMotion = true;
    }
    #endregion

    #region Private Method
    /// <summary>
    /// AutomaticallyPlayTexture
    /// </summary>
    private void AutoPlayTexture()
    {
        this.timeElipsed += Time.deltaTime;

        // Any time beyond the frame length is dropped, so at low frame rates playback runs slower
        // than fps.
        if (this.timeElipsed >= (1d / fps))
        {
            this.timeElipsed = 0;
            // Frames run 0 to totalFrame inclusive, but the first tick shows frame 1. With
            // totalFrame 3 the order is 1, 2, 3, 0, 1 and so on.
            if (this.currentFrame < totalFrame)
            {
                this.currentFrame += 1;
            }
            else
            {
                if (this.isLoop == false)
                {
                    // Non-looping playback ends by showing frame 0 and unloading unused assets;
                    // PlayAnim resumes from there.
                    Resources.UnloadUnusedAssets();
                    this.inMotion = false;
                }
                this.currentFrame = 0;
            }
            this.DynamicLoadTexture(this.currentFrame);

            if (this.TargetFrame == this.currentFrame && this.eventID != string.Empty)
            {
                // Fires each time the target frame is shown, so once per loop when looping.
                CLuaManager.getInstance().callLuaFunc(this.eventID, null);
            }
        }
    }

    /// <summary>
    /// LoadTextureFromFilePath
    /// </summary>
    /// <param name="frame">currentFrame</param>
    private void DynamicLoadTexture(int frame)
    {
        // Loads synchronously on each frame step; a missing texture leaves mainTexture null.
        this.TextureUI.mainTexture = Resources.Load(nameFolder + "/" + namePrefix + frame, typeof(Texture2D)) as Texture2D;
    }
    #endregion
}
