/*
 * Wraps an AudioSource that plays its clip once or looped, and reparents itself under
 * CSoundsManager.mLight on Start. Update applies the manager's volume each frame: while the
 * manager is weak it fades the source out and then asks for removal, and otherwise it scales the
 * stored base volume by the background or normal volume. Once-mode players deactivate their
 * GameObject when the clip ends, and play reactivates it.
 */
using UnityEngine;

public class SoundPlayer : MonoBehaviour
{
    public enum PlayerMode
    {
        ONCE,
        LOOP
    }

    public PlayerMode playerMode = PlayerMode.ONCE;
    public AudioSource audioSource;
    public bool isPlayAwake = false;

    public string clipName
    {
        get { return getClipName(); }
    }

    bool m_isPlay = false;
    public bool isPlay { get { return m_isPlay; } }


    float m_volume;
    bool m_isBgMusic;
    /// <summary>
    /// Finds or adds an AudioSource, sets looping from the mode and autoplays only a loaded clip.
    /// The inspector volume becomes the base volume.
    /// </summary>
    void Awake()
    {

        if (audioSource == null)
        {
            audioSource = gameObject.GetComponent<AudioSource>();
            if (audioSource == null)
            {
                audioSource = gameObject.AddComponent<AudioSource>();
            }
        }

        if (playerMode == PlayerMode.LOOP)
        {
            audioSource.loop = true;
        }
        else
        {
            audioSource.loop = false;
        }

        if (isPlayAwake && audioSource.clip != null && audioSource.clip.loadState == AudioDataLoadState.Loaded)
        {
            audioSource.Play();
        }

		m_volume = audioSource.volume;
    }

	void Start()
	{
		transform.parent = CSoundsManager.mLight.transform;
	}

    public string getClipName()
    {
        if (audioSource.clip == null)
        {
            return string.Empty;
        }

        return audioSource.clip.name;
    }

    /// <summary>
    /// Does nothing while sound is off. Clips whose name starts with "wav_1_" are scaled by
    /// bgVolume and others by normalVolume. A clip that is not yet loaded is not started, though
    /// isPlay is still set to true.
    /// </summary>
    public void play()
    {
        if (CSoundsManager.getInstance().soundOff)
        {
            return;
        }
        if (!gameObject || !transform)
        {
            return;
        }

        if (!gameObject.activeSelf)
        {
            gameObject.SetActive(true);
        }

        if (audioSource.clip != null && audioSource.clip.name.StartsWith("wav_1_"))
        {
            m_isBgMusic = true;
        }
        else
        {
            m_isBgMusic = false;
        }

        if (audioSource.clip != null && audioSource.clip.loadState == AudioDataLoadState.Loaded)
        {
            audioSource.Play();
        }

        m_isPlay = true;
    }

    public void stop()
    {
        m_isPlay = false;
        audioSource.Stop();
        gameObject.SetActive(false);
    }

    /// <summary>
    /// Sets the base volume. Update multiplies it by the category volume on the next frame.
    /// </summary>
    public void setVolume(float _value)
    {
        m_volume = _value;
        audioSource.volume = _value;
    }

    public void setMode(PlayerMode _mode)
    {
        playerMode = _mode;

        if (_mode == PlayerMode.LOOP)
        {
            audioSource.loop = true;
        }
        else
        {
            audioSource.loop = false;
        }
    }

    void Update()
    {
        // A once-mode clip that has stopped hides the player until play is called again.
        if (playerMode == PlayerMode.ONCE && !audioSource.isPlaying)
        {
            m_isPlay = false;
            gameObject.SetActive(false);
        }

        if (CSoundsManager.getInstance().isWeak)
        {
            if (audioSource.volume > 0)
            {
                // The volume fades by 0.03 per frame, so a volume of 0.3 reaches zero in about 10
                // frames. The sound is then removed by this GameObject's name.
                audioSource.volume = audioSource.volume - 0.03f;
            }
            else
            {
                CSoundsManager.getInstance().removeSound(gameObject.name);
            }
        }
        else if (!CSoundsManager.getInstance().isWeak)
        {
            if (m_isBgMusic)
            {
                audioSource.volume = m_volume * CSoundsManager.getInstance().bgVolume;
            }
            else
            {
                audioSource.volume = m_volume * CSoundsManager.getInstance().normalVolume;
            }
        }
    }
}
