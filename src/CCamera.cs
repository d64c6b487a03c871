/*
 * Keeps references to the scene's cameras, light and UI containers, found by object name when
 * Awake runs. Other managers reach the main camera object and the containers through getInstance,
 * which returns null until Awake has run.
 */
using SLua;
using UnityEngine;

[CustomLuaClass]
public class CCamera : MonoBehaviour
{
	private static CCamera m_inst;
	public GameObject uiRoot;
	public Camera mainCamera;
	public Camera headCamera;
	public Camera uiCamera;//ngui 的摄像机
	public GameObject mLight;

	public GameObject uiGame;
	public GameObject uiMain;
	public GameObject uiAlert;
	public GameObject uiFloat;
	public GameObject uiMask;

	void Awake()
	{
		m_inst = this;
		uiRoot = GameObject.Find("UI Root");
		// GameObject.Find returns null for a missing or inactive object, and GetComponent on that
		// null throws.
		mainCamera = GameObject.Find("Main Camera").GetComponent<Camera>();
		headCamera = GameObject.Find("Head Camera").GetComponent<Camera>();
		uiCamera = GameObject.Find("Camera").GetComponent<Camera>();
		mLight = GameObject.Find("Directional light");

		uiGame = GameObject.Find("Container_Game");
		uiMain = GameObject.Find("Container_Main");
		uiAlert = GameObject.Find("Container_Alert");
		uiFloat = GameObject.Find("Container_Float");
		uiMask = GameObject.Find("Container_Mask");
	}

	public static CCamera getInstance()
	{
		return m_inst;
	}
}
