/*
 * Keeps one scene-level component on the main camera object that answers ground-height queries,
 * drives asynchronous scene loads and preloads assets for Lua. Heights come first from a per-scene
 * grid that InitGrid parses from a text resource. When that gives no answer, a downward raycast
 * against the Map layer is used instead. A scene load disables click and camera control and
 * reports progress to a Lua callback from Update each frame. It finishes in onSceReady once both
 * the async operation and OnLevelWasLoaded agree the level is in place.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using SLua;
using System.Text;

[CustomLuaClassAttribute]
public class CSceneManager : MonoBehaviour
{

	/// <summary>
	/// Created lazily by getInstance. The component stays disabled except while a scene load runs,
	/// so Update only does work then.
	/// </summary>
	public static CSceneManager g_instance;
    /// <summary>
    /// Heights indexed as [floor(x), floor(z)]. Stays null until InitGrid parses a height file for
    /// the loaded scene.
    /// </summary>
    float[,] grid = null;
	static Ray m_tmpRay;
	/// <summary>
	/// The value -1 doubles as the not-yet-initialised marker tested by getFloorY; Init replaces it
	/// with the Map layer bit.
	/// </summary>
	static LayerMask m_mapMask = -1;
	static Vector3 m_tmpVec;
	static RaycastHit m_tmpHit;
	string sceName = null;
	int mapWidth = 0;
	int mapHeight = 0;
	/// <summary>
	/// Number of frames between collections in GCAll.
	/// </summary>
	private int gcInterval = 27000;
	public bool IsLoading
	{
		get
		{
			return m_isLoading;
		}
	}
	public static CSceneManager getInstance()
	{
		if (g_instance == null)
		{
			GameObject t_ObjCamera = CCamera.getInstance().mainCamera.gameObject;
			g_instance = t_ObjCamera.AddComponent<CSceneManager>();
			// Init runs once, right after creation, setting the mask and disabling the component.
			g_instance.Init();
		}
		return g_instance;
	}
	void Init()
	{
		m_mapMask = 1 << LayerMask.NameToLayer("Map");
		m_tmpRay.direction = Vector3.down;
		// Disabled so Update does nothing until a load method enables it.
		enabled = false;
	}
	LuaFunction m_loadFinishFunc;
	public static float getFloorY(float x, float z)
	{
		if (m_mapMask == -1)
		{
			getInstance();
		}
		// Values 0 and 1 are the config path's "no answer" results: 1 when no grid is loaded, 0
		// when the point is outside it. Both trigger the raycast, and so does a cell that really
		// stores 0 or 1. Example: with no grid, (10, 20) yields 1, so the ray from (10, 200, 20)
		// decides the height.
		float y = getInstance().getFloorYByConfig(x, z);
		if (y == 0 || y == 1)
		{
			y = getInstance().getFloorYByRay(x, z);
		}
		return y;
	}
	AsyncOperation m_asyncOper;
	AssetBundle m_sceneBundle;
	[DoNotToLua]
	public float getFloorYByConfig(float x, float z)
	{
		if (grid == null)
		{
			return 1f;
		}
        
			int i = (int)(Mathf.Floor(x));
			int j = (int)(Mathf.Floor(z));
			// Negative or too-large coordinates return 0 so the caller raycasts instead; x = -0.5
			// floors to -1 and is rejected.
			if (i >= 0 && j >= 0 && grid.GetLength(0) > i && grid.GetLength(1) > j)
			{
				return grid[i, j];
			}
			else
			{
				return 0f;
			}
	}
	[DoNotToLua]
	public float getFloorYByRay(float x, float z)
	{
		// The ray starts at y = 200 and reaches 2000 units down, so it only hits Map colliders
		// between y = 200 and y = -1800. A miss returns 0.
		m_tmpVec.Set(x, 200.0f, z);
		m_tmpRay.origin = m_tmpVec;
		m_tmpRay.direction = Vector3.down;
		if (Physics.Raycast(m_tmpRay, out m_tmpHit, 2000f, m_mapMask))
		{
			return m_tmpHit.point.y;
		}
		return 0.0f;
	}

	public void InitGrid()
	{
		// Parsing runs once per scene name. A repeat call for the same level returns at once, even
		// when that scene had no height file.
		if (sceName == Application.loadedLevelName)
			return;
		
		DB.Log("初始化地图高度InitHeightGrid   ");
		sceName = Application.loadedLevelName;
		grid = null;
		// The file is read through the Lua loader. Missing data leaves grid null, so all heights
		// then come from raycasts.
		byte[] buffer = CLuaManager.getInstance().LuaLoader("public/map/" + sceName + "_height");
		if (buffer == null)
			return;
		string heightContent = Encoding.UTF8.GetString(buffer);
		string[] contentArray = { "\n" };
		List<string> heightList = new List<string>(heightContent.Split(contentArray, System.StringSplitOptions.None));
		// The first line and the last two lines of the split text are dropped. Each remaining line
		// is one row along x, and the first row's comma count fixes the z size.
		string[] lineAryList = heightList.GetRange(1, heightList.Count - 3).ToArray();
		if (lineAryList.Length == 0)
			return;
		mapWidth = lineAryList.Length;
		mapHeight = lineAryList[0].Split(',').Length;
		grid = new float[mapWidth, mapHeight];
		for (int i = 0; i < lineAryList.Length; i++)
		{
			string str = lineAryList[i];
			// Each row loses its first character and its last two before splitting. For example,
			// "{1.5,2.0}," becomes "1.5,2.0".
			string[] itemAryList = str.Substring(1, str.Length - 3).Split(',');
			for (int j = 0; j < itemAryList.Length; j++)
			{
				grid[i, j] = float.Parse(itemAryList[j]);
			}
		}
		Debug.Log("InitHeightGrid Succ");
	}

	/// <summary>
	/// Builds a 1-based Lua array of waypoints from the local player's position to tarPos, with
	/// both ends snapped to ground height. Long segments are split into steps of elemLen. A null
	/// path yields an empty table, and key "ret" is set true only when the path finder returned
	/// points.
	/// </summary>
	public static LuaTable getNavWays(Vector3 tarPos, int elemLen)
	
	{
		LuaTable defPos = new LuaTable(CLuaManager.getInstance().m_LuaState);
		Vector3 srcPos = CAvatarManager.getInstance().GetMyself().transform.position;
		srcPos.y = getFloorY(srcPos.x, srcPos.z);

		tarPos.y = getFloorY(tarPos.x, tarPos.z);
		ArrayList pathAryList = new ArrayList();

		List<Vector3> tarList = CAPathFindPath.getInstance().FindingPath(srcPos, tarPos);
		if (tarList == null)
		{
			return defPos;
		}
		for (int i = 0; i < tarList.Count - 1; i++)
		{
			float distance = Vector3.Distance(tarList[i], tarList[i + 1]);
			pathAryList.Add(tarList[i]);
			if (distance > elemLen)
			{
				Vector3 moveDir = (tarList[i + 1] - tarList[i]).normalized;
				// Extra points per segment: distance 5 with elemLen 2 gives ceil(2.5) - 1 = 2
				// points, placed 2 and 4 units past the segment start.
				int count = Mathf.CeilToInt(distance / elemLen) - 1;
				for (int j = 0; j < count; j++)
				{
					Vector3 newPos = tarList[i] + moveDir * elemLen * (j + 1);
					pathAryList.Add(newPos);
				}
			}
		}

		int index = 0;
		foreach (Vector3 point in pathAryList)
		{
			index += 1;
			// Lua arrays start at 1, so index is incremented before each assignment.
			defPos[index] = point;
		}
		if (tarList.Count > 0)
		{
			defPos["ret"] = true;
		}

		return defPos;
	}
	
	/// <summary>
	/// Enables the component and blocks clicks and camera control until onSceReady. The bundle
	/// loads first, and the level load starts only in loadSceneAsyncCB, so Update reports nothing
	/// until then.
	/// </summary>
	public void loadSceneAsync(string assetName, LuaFunction luaFun)
	{
		enabled = true;
		m_isLoading = true;
		m_flagLvLoaded = false;
		m_loadFinishFunc = luaFun;
		COnClick.getInstance().enabled = false;
		CamCtrl.getInstance().enabled = false;
		CLoaderManager.GetInstance().LoadAsyn(assetName, loadSceneAsyncCB, false, false, null);
	}

	private void loadSceneAsyncCB(string assetName, UnityEngine.Object obj, object param)
	{
		m_sceneBundle = (AssetBundle)obj;
		// The bundle is kept so onSceReady can unload it once the level is loaded.
		m_asyncOper = Application.LoadLevelAsync(assetName);
	}
	/// <summary>
	/// Same flow as loadSceneAsync, but loads the level directly without a bundle and leaves click
	/// and camera control enabled.
	/// </summary>
	public void LoadCreateRoleSce(string sceName, LuaFunction luaFun)
	{
		enabled = true;
		m_isLoading = true;
		m_flagLvLoaded = false;
		m_loadFinishFunc = luaFun;
		m_asyncOper = Application.LoadLevelAsync(sceName);
	}

	
	/// <summary>
	/// Unity calls this when a level finishes loading. If the async operation already reports done,
	/// the load completes here; otherwise the flag lets Update complete it once isDone turns true.
	/// </summary>
	void OnLevelWasLoaded(int lv)
	{
		if (m_asyncOper != null && m_asyncOper.isDone)
		{
			onSceReady();
		}
		else
		{
			m_flagLvLoaded = true;
		}
	}
	bool m_flagLvLoaded = false;
	
	bool m_isLoading = false;
	void onSceReady()
	{
		// The Lua callback receives 1 as final progress before the state is cleared. This expects
		// m_loadFinishFunc to have been set by a load method.
		m_loadFinishFunc.call(1f);
		m_loadFinishFunc = null;
		m_asyncOper = null;
		m_isLoading = false;
		m_flagLvLoaded = false;
		COnClick.getInstance().enabled = true;
		CamCtrl.getInstance().enabled = true;
		if (m_sceneBundle != null)
		{
			// Unload(false) frees the bundle while keeping the objects already loaded from it,
			// such as the scene.
			m_sceneBundle.Unload(false);
			m_sceneBundle = null;
		}
		enabled = false;
	}
	
	[DoNotToLua]
	public void Update()
	{
		// Progress is sent every frame until both the operation and the level-loaded flag say the
		// load is done.
		if (m_asyncOper != null && m_loadFinishFunc != null)
		{
			if (m_asyncOper.isDone && m_flagLvLoaded)
			{
				onSceReady();
			}
			else
			{
				m_loadFinishFunc.call(m_asyncOper.progress);
			}
		}
	}

	[DoNotToLua]
	public void onUpdate()
	{
		GCAll();
	}

	/// <summary>
	/// Shared by all pending preloads. Each preLoadRes call replaces it, so finished loads report
	/// to the latest callback.
	/// </summary>
	LuaFunction m_resLoadLuaCb;
	//加载对象资源
	public void preLoadRes(LuaTable tbl, LuaFunction luacb)
	{
		m_resLoadLuaCb = luacb;
		foreach (LuaTable.TablePair pair in tbl)
		{
			// Table keys are asset names and values are counts, parsed from their string form.
			int cnt = int.Parse(pair.value.ToString());
			string item = (string)pair.key;
			// Names starting with ava_p_ load with different loader flags and get no pooled
			// copies, only the count callback.
			if(item.StartsWith("ava_p_"))
				CLoaderManager.GetInstance().LoadAsyn(item, onResLoadAvaPlayer, false, true,cnt);
			else
				CLoaderManager.GetInstance().LoadAsyn(item, onResLoad, true, false,cnt);
		}
	}
	//异步加载的avatar播放器功能返回
	void onResLoadAvaPlayer(string assetName, UnityEngine.Object obj, System.Object param)
	{
		m_resLoadLuaCb.call((int)param);
	}
	void onResLoad(string assetName, UnityEngine.Object obj, System.Object param)
	{
		GameObject itemObj = (GameObject)obj;
		CLoader.CPoolManager.GetInstance().CacheGameObject(itemObj.name, itemObj);
		GameObject resCache = null;
		int loadCnt = (int)param;
		// The loaded object plus loadCnt - 1 clones go into the pool under one name. With loadCnt
		// 3, the original and two copies are cached; with a count of 1 or less, only the original
		// is.
		for (int i = 1; i < loadCnt; ++i)
		{
			resCache = Instantiate(itemObj);
			resCache.name = itemObj.name;
			CLoader.CPoolManager.GetInstance().CacheGameObject(itemObj.name, resCache);
		}
		m_resLoadLuaCb.call(loadCnt);
	}


	/// <summary>
	/// Forwards each name and count to the effect manager; no completion callback is reported.
	/// </summary>
	public void preLoadEfxRes(LuaTable tbl)
	{
		foreach (LuaTable.TablePair pair in tbl)
		{
			int cnt = int.Parse(pair.value.ToString());
			CEfxManager.getInstance().preLoadEfx((string)pair.key, cnt);
		}
	}

	LuaFunction m_resUILoadLuaCb;
	public void PreLoadUIRes(LuaTable tbl, LuaFunction luacb)
	{
		m_resUILoadLuaCb = luacb;
		foreach(LuaTable.TablePair pair in tbl)
		{
			string name = (string)(pair.key);
			int cnt = int.Parse(pair.value.ToString());
			CLoaderManager.GetInstance().LoadAsyn(name, OnUIResLoad,false,false,cnt);
		}
	}
   void OnUIResLoad(string assetName, UnityEngine.Object obj, System.Object param)
	{
		// Only atlas and font components are kept, cached as objects that are not destroyed with
		// the scene. The Lua callback runs for every loaded asset either way.
		if (obj is GameObject)
		{		
			UIAtlas atlas = (obj as GameObject).GetComponent<UIAtlas>();		
			if(atlas != null)
			{
				CLoader.CPoolManager.GetInstance().CacheDontDestroyObj(assetName, atlas);
			}	

			UIFont font = (obj as GameObject).GetComponent<UIFont>();
			if(font != null)
			{
				CLoader.CPoolManager.GetInstance().CacheDontDestroyObj(assetName, font);
			}
		}
		int loadCnt = (int)param;
		m_resUILoadLuaCb.call(loadCnt);
	}


	[DoNotToLua]
	public void GCAll()
	{
		// With the default of 27000, collection runs on frames 27000, 54000 and so on, whenever
		// this is called on such a frame.
		if (Time.frameCount % gcInterval == 0)
		{
			CLoaderManager.GetInstance().GCAll();
			CLuaManager.getInstance().GCAll();
			Debug.Log("lua curr use memory(kb) " + CLuaManager.getInstance().GetMemory());
		}
	}

	public void SetGCInterval(int interval)
	{
		// Rejecting zero and negative values keeps the modulo in GCAll from dividing by zero.
		if(interval > 0)
			gcInterval = interval;
	}
}
