/*
 * Caches sound players by asset name on the main camera's object, and plays, stops and releases
 * them for callers and Lua. playSound resolves the name through CDefaultAssetManager and plays a
 * cached player if there is one. Otherwise it starts an async load whose callback stores and plays
 * the new player. Names starting with wav_1_ become the current background track, which RePlay
 * restarts. PlaySoundByResource loads from Resources instead, and ClearWavGameObject destroys
 * sound players under the light object.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using SLua;
[CustomLuaClassAttribute]
public class CSoundsManager : MonoBehaviour
{
	/// <summary>
	/// Set by getInstance or, for a component added elsewhere, by Awake.
	/// </summary>
	public static CSoundsManager g_instance = null;
	public static GameObject mLight;
	private SoundPlayer m_curBGMusic = null;
	
	public bool soundOff;
    //音量值 0-1
    public float bgVolume = 1.0f;
    public float normalVolume = 1.0f;
  
	public bool isWeak = false;

	//声音管理器管理保存的所有的声音播放对象都在这里面
	private Dictionary<string, SoundPlayer> m_dicAudio = new Dictionary<string, SoundPlayer>();

	#region 界面作用
	public static CSoundsManager getInstance()
	{
		if (g_instance == null)
		{
            GameObject t_ObjCamera = CCamera.getInstance().mainCamera.gameObject;
			// mLight is captured only when getInstance creates the component, and
			// ClearWavGameObject reads it.
			mLight = CCamera.getInstance().mLight;
            g_instance = t_ObjCamera.AddComponent<CSoundsManager>();
		}
		return g_instance;
	}


	#endregion

	#region 方法接口
	/// <summary>
	/// 播放声音
	/// </summary>
	/// <param name="sname"></param>
	public void playSound(string sname)
	{
        // Empty names and the literal string nil are ignored.
        if (string.IsNullOrEmpty(sname) || sname == "nil")
        {
            return;
        }

		// The dictionary key is the name after CheckAsset, so other lookups must use the resolved
		// name.
		sname = CDefaultAssetManager.getInstance().CheckAsset(sname);
		if (m_dicAudio.ContainsKey(sname))
		{
			SoundPlayer sp = m_dicAudio[sname];
			if (sp != null)
			{
				sp.play();	
			}
			CacheScenesAudioName(sname);
		}
		else
		{
			// The player is stored and played only once lAsynCallBack runs.
			CLoaderManager.GetInstance().LoadAsyn(sname, lAsynCallBack, true,false,null);
		}
	}

	void lAsynCallBack(string assetName, UnityEngine.Object obj, object param)
	{
		try
		{
			if (obj == null)
			{
				Debug.LogError("CSoundsManager.lAsynCallBack Error : obj is null");
				return;
			}
			if (obj != null)
			{
				// A player already stored under this name is destroyed and replaced, so the newest
				// load wins.
				if (m_dicAudio.ContainsKey(assetName))
				{
					removeSound(assetName);
				}

				if (!(obj is GameObject))
					Debug.LogError("CSoundsManager.lAsynCallBack Error : obj is not GameObject");
				else
				{
					GameObject itemObj = (GameObject)(obj);
					if (itemObj != null)
					{				
						SoundPlayer sp = itemObj.GetComponent<SoundPlayer>();
						// Only objects carrying a SoundPlayer with a clip are cached and played;
						// others are dropped without an error.
						if (sp != null && sp.audioSource.clip != null)
						{
							m_dicAudio.Add(assetName, sp);
							
							sp.play();

							CacheScenesAudioName(assetName);
						}
					}
				}	
			}
		}
		catch(Exception e)
		{
			Debug.LogError("CSoundsManager.lAsynCallBack Error : " + e);
		}
	}
	/// <summary>
	/// 移除音源
	/// </summary>
	/// <param name="_name"></param>
	public void removeSound(string _name)
	{
		if (m_dicAudio.ContainsKey(_name))
		{
			// Destroys the whole GameObject, not just the component, before removing the key.
			UnityEngine.GameObject.Destroy(m_dicAudio[_name].gameObject);
			m_dicAudio.Remove(_name);
		}
	}
	/// <summary>
	/// 终止音源
	/// </summary>
	/// <param name="_name"></param>
	public void stopSound(string _name)
	{
        if (string.IsNullOrEmpty(_name) || _name == "nil")
        {
            return;
        }

		if (m_dicAudio.ContainsKey(_name))
		{
			SoundPlayer sp = m_dicAudio[_name];
			if (sp != null)
			{
				sp.stop();
			}
		}
	}

    public void setSoundVolume(string _name, float _value)
    {
        if (m_dicAudio.ContainsKey(_name))
        {
            SoundPlayer sp = m_dicAudio[_name];
            if (sp != null)
            {
                sp.setVolume(_value);
            }
        }
    }
	public SoundPlayer getSound(string _name)
	{
		if (m_dicAudio.ContainsKey(_name))
		{
			return m_dicAudio[_name];
		}
		return null;
	}
	/// <summary>
	/// 释放声音
	/// </summary>
	[DoNotToLua]
	public void release()
	{
		// Keys are gathered first because removing from a Dictionary while enumerating it throws.
		// Only players reporting isPlay are removed.
		List<string> list = new List<string>();
		foreach (KeyValuePair<string, SoundPlayer> keyvalue in m_dicAudio)
		{
			if (keyvalue.Value.isPlay)
			{
				list.Add(keyvalue.Key);
			}
		}

		for (int i = 0; i < list.Count; i++)
		{
			removeSound(list[i]);
		}
        list.Clear();
		
	}

	/// <summary>
	/// 释放掉所有内存
	/// </summary>
	public void clear()
	{
        // Only forgets the players; their GameObjects are not destroyed.
        m_dicAudio.Clear();
	}

	#region 激活状态

	void Awake()
	{
		// Keeps the first instance, so a component added outside getInstance still becomes the
		// singleton.
		if (g_instance == null)
		{
			g_instance = this;
		}
	}

	#endregion

	/// <summary>
	/// 暂停所有播放
	/// </summary>
    public void StopAll()
    {
		foreach(string key in m_dicAudio.Keys)
		{
			SoundPlayer player = m_dicAudio[key];
			if(player != null)
				player.stop();
		}
    }
	/// <summary>
	/// 开始播放
	/// </summary>
	public void RePlay()
	{    
		if (m_curBGMusic != null)
		{
			m_curBGMusic.play();
		}
	}

	/// <summary>
	/// 暂存当前地图的音乐名字
	/// </summary>
	/// <param name="name"></param>
	private void CacheScenesAudioName(string name)
	{
		if (string.IsNullOrEmpty(name))
			return;

		// Any played or loaded name with the wav_1_ prefix replaces the track that RePlay
		// restarts.
		if (name.StartsWith("wav_1_"))
		{
			m_curBGMusic = m_dicAudio[name];
		}
	}
	#endregion

	public void SetSoundWeak(bool isWeak)
	{
		// Writes to the singleton, which need not be this component.
		global::CSoundsManager.getInstance().isWeak = isWeak;
	}

	//清除所有灯光上的音乐组件
	public void ClearWavGameObject()
	{
		// Passing true includes inactive children, and DestroyImmediate removes them within the
		// same frame.
		SoundPlayer[] WavCompt = mLight.transform.GetComponentsInChildren<SoundPlayer>(true);
		if(WavCompt == null || WavCompt.Length == 0)
			return;
		for(int i = 0; i <  WavCompt.Length; i ++)
		{
			UnityEngine.Object.DestroyImmediate (WavCompt[i].gameObject);
		}
	}

	#region 按资源名播音效
	/// <summary>
	/// 按资源名播音效
	/// </summary>
	/// <param name="pStrSoundName">P string sound name.</param>
	public void PlaySoundByResource(string pStrSoundName)
	{
		SoundPlayer t_Player;
		if(m_dicAudio.ContainsKey(pStrSoundName))
		{
			t_Player = m_dicAudio[pStrSoundName];
		}
		else
		{
			// Synchronous load from a Resources folder under wav/. Unlike playSound, the name is
			// not passed through CheckAsset.
			UnityEngine.Object t_objRes = UnityEngine.Resources.Load("wav/" + pStrSoundName);
			t_Player = (UnityEngine.Object.Instantiate(t_objRes) as GameObject).GetComponent<SoundPlayer>();
			t_Player.name = pStrSoundName;
			m_dicAudio.Add(pStrSoundName, t_Player);
		}
		
		t_Player.play();
	}
	#endregion
}
