/*
 * Wraps the VideoTroopsAPI voice SDK in a lazily created plain singleton that Lua drives for chat
 * rooms, microphone, speaker, recording and playback. Init registers listeners for incoming
 * messages, room login and room logout, then initialises the SDK. Recording results flow through
 * three SDK callbacks. The first stores the file path and duration, and the others report upload
 * and speech-recognition results to voice_mgr functions in Lua through CLuaManager. Most other
 * callbacks only store their status text in sjson and log it.
 */
using UnityEngine;
using CloudVoiceVideoTroops;
using System;
using BestHTTP;
using LitJson;
using SLua;
using System.Security.Cryptography;
using ICSharpCode.SharpZipLib.Zip.Compression;
[CustomLuaClassAttribute]
public class CVoiceManager
{
	private static CVoiceManager m_instance = null;

	/// <summary>
	/// Set from Util.getMs when a recording starts; its text form becomes voiceKey.
	/// </summary>
	private long startRecordTime = 0;
	private string pathVoice = Application.persistentDataPath + "/voice/";
	private string voiceFilePath = string.Empty;
	private string voiceKey = string.Empty;
	private string filePath = string.Empty;
	/// <summary>
	/// Filled by the record-finished callback and read by the upload callback.
	/// </summary>
	private int duration = 0;
	/// <summary>
	/// Saved by Login and reused by JoinRoom, so Login must come before JoinRoom.
	/// </summary>
	private string userToken = string.Empty;
	
	private uint App_id = 0;
	private string sTest = "初始化";
	/// <summary>
	/// Holds the latest status or message text; each callback overwrites it.
	/// </summary>
	private string sjson = "显示json";

	public static CVoiceManager getInstance()
	{
		if(m_instance == null)
		{
			m_instance = new CVoiceManager ();
		}
		return m_instance;
	}

	//回调
	private static Action<string> retCb;
	public void Init()
	{
		// Listeners are registered before the SDK is initialised.
		AddCallBack ();
		VideoTroopsAPI.Instance.ChatSDKInit (0, "YOUR_APP_ID", 1, (string msg) => {
			DB.Log("新的语音SDK初始化完成");
		} );
	}


	private void AddCallBack()
	{
		//以下是消息通知回调说明
		CvEventListenerManager.AddListener (CvListenerEven.ReceiveTextMessageNotify, (System.Object obj) => {
			sjson = "收到消息:" + obj.ToString();			
			UnityEngine.Debug.Log(sjson);

			JsonData json = JsonMapper.ToObject (obj.ToString ());

			int msgType=JsonHelp.getIntValue(json,"msgType");
			string msgText= JsonHelp.getStringValue (json, "textMsg");
			string msgUrl = JsonHelp.getStringValue (json, "voiceUrl");
			string userId = JsonHelp.getStringValue (json, "userId");

			// Messages of type 2 or 3 carry a voiceUrl that is played at once; other types are
			// only logged.
			if(msgType == 2 || msgType == 3){
				VideoTroopsAPI.Instance.AudioToolsPlayOnlineAudio(msgUrl,(string playMsg)=>{
					sjson = "播放url完成:" +  playMsg;
					Debug.Log("播放url完成:" +  playMsg);				
					
				});
			}
		});
		
		
		
		//进入房间成功
		CvEventListenerManager.AddListener (CvListenerEven.LoginNotify, (System.Object obj) => {
			JsonData json = JsonMapper.ToObject (obj.ToString ());
			string userId =JsonHelp.getStringValue (json, "userId");//用户id 
			string roomId = JsonHelp.getStringValue (json, "roomId");//房间id
			sjson = userId + " 登录房间:" + roomId;
			UnityEngine.Debug.Log(sjson);
			
		});
		
		//退出房间成功
		CvEventListenerManager.AddListener (CvListenerEven.LogoutNotify, (System.Object obj) => {
			JsonData json = JsonMapper.ToObject (obj.ToString ());
			string userId = JsonHelp.getStringValue (json, "userId");//用户id 
			string roomId = JsonHelp.getStringValue (json, "roomId");//房间id
			sjson = userId + " 登出房间:" + roomId;
			UnityEngine.Debug.Log(sjson);
		});	
	}

	#region 登录

	public void Login(string strNickname, string strServerID, string strToken)
	{
		userToken = strToken;
		VideoTroopsAPI.Instance.ChatSDKLogin (strToken, strServerID, (string msg) => {
			sjson = "登录队伍" + msg;
			DB.Log(sjson);
		}
		);
	}

	private void LoginCb(System.Object obj)
	{
	}
	
	public void Logout()
	{
		VideoTroopsAPI.Instance.Logout((string msg) => {
			sjson = "登出队伍" + msg;
			DB.Log(sjson);
		});
	}

	#endregion

	#region 录音

	public void RecordStart()
	{
		startRecordTime = Util.getMs ();
		voiceKey = startRecordTime.ToString ();
		// Builds a local .amr path under the voice folder, named after the start time.
		voiceFilePath = string.Format ("{0}/{1}.amr", pathVoice, voiceKey);

		VideoTroopsAPI.Instance.AudioToolsStartRecord (2,
   				(string msg)=>
				{
              		Debug.Log("录音完成:" + msg); 
					sjson = "录音完成:" + msg;

					JsonData json = JsonMapper.ToObject (msg);

					// Stored for the upload callback, which reads filePath and duration.
					filePath = JsonHelp.getStringValue (json, "filePath");
					duration =JsonHelp.getIntValue (json, "voiceDuration");
				},
				(string uploadMsg)=>
				{
					Debug.Log("上传完成:" + uploadMsg);
					sjson = "上传完成:" + uploadMsg;

					JsonData json = JsonMapper.ToObject ( uploadMsg);
					string voiceUrl = JsonHelp.getStringValue (json, "voiceUrl");
					// Duration is divided by 1000 and rounded up, so 2300 reports 3. The record
					// callback must run first, or the previous recording's values are sent.
					CLuaManager.getInstance().callFunction("voice_mgr.OnRecordTimeLen",new object[]{voiceUrl,Math.Ceiling(duration/1000f)});
					// voiceUrl is passed twice, followed by the local filePath.
					CLuaManager.getInstance().callFunction("voice_mgr.OnRecordAndUploadSucc",new object[]{voiceUrl,voiceUrl,filePath});
				}, 
				(string speechMsg)=>
				{
              		Debug.Log("识别完成:" + speechMsg); 
					sjson = "识别完成:" + speechMsg;

					JsonData json = JsonMapper.ToObject ( speechMsg);
					string text = JsonHelp.getStringValue (json, "text");
					// The voiceUrl field serves as the file id passed to voice_mgr.OnSpeechSucc.
					string fileId = JsonHelp.getStringValue (json, "voiceUrl");
					CLuaManager.getInstance().callFunction("voice_mgr.OnSpeechSucc",new object[]{fileId,text});
				});
	}	

	/// <summary>
	/// 停止录音
	/// </summary>
	/// <param name="pBool">If set to <c>true</c> p bool.</param>
	public void RecordStop(bool pBool)
	{
		// A false argument leaves recording running.
		if (!pBool) {
			return ;
		}

		VideoTroopsAPI.Instance.AudioToolsStopRecord();
	}

	private void UploadFile(string strFilePath, string strFileId)
	{
	}

	private void DownloadFile(string strFilePath, string strFileId)
	{
	}

	#endregion
	#region 播放
	/// <summary>
	/// 开始录音播放
	/// </summary>
	/// <param name="strFilePath"></param>
	public void RecordStartPlay(string strFilePath)
	{
		VideoTroopsAPI.Instance.AudioToolsPlayOnlineAudio(strFilePath,
		                                                  (string playMsg)=>
		{
			sjson = "播放url完成:" +  playMsg;
			Debug.Log("播放url完成:" +  playMsg);				
			// Lua receives the prefixed status text, not the raw SDK message.
			CLuaManager.getInstance().callFunction("voice_mgr.OnRecordPlaySucc",new object[]{sjson});
		});
	}

	public void RecordStopPlay()
	{
	}

	public void SpeechSet() {
	}
	
	/// <summary>
	/// 语音转文本
	/// </summary>
	/// <param name="strFileId"></param>
	/// <param name="strFilePath"></param>
	public void SpeechStart(string strFileId, string strFilePath)
	{
	}
	#endregion

	public void JoinRoom(string roomName){
		// Uses the same SDK login call as Login, with the room name in place of the server id.
		VideoTroopsAPI.Instance.ChatSDKLogin (userToken, roomName, (string msg) => {
			sjson = "登录队伍" + msg;
			DB.Log(sjson);
		}
		);
	}

	public void ExitRoom(string roomName){
		// roomName is not passed on, so this does the same SDK logout as Logout.
		VideoTroopsAPI.Instance.Logout((string msg) => {
			sjson = "登出队伍" + msg;
			DB.Log(sjson);
		}
		);
	}

	/// <summary>
	/// 打开上麦
	/// </summary>
	public void OpenMic()
	{
		VideoTroopsAPI.Instance.ChatMic (true, (string msg) => {
			sjson = "上麦" + msg;
			DB.Log(sjson);
		}
		);
	}

	/// <summary>
	/// 关闭上麦
	/// </summary>
	public void CloseMic(){
		VideoTroopsAPI.Instance.ChatMic (false, (string msg) => {
			sjson = "下麦" + msg;
			DB.Log(sjson);
		}
		);
	}
	
	/// <summary>
	/// 打开扬声器
	/// </summary>
	public void OpenSpeaker(){
		DB.Log("Open speaker btn click");
		// Passing false resumes real-time audio playback; CloseSpeaker passes true to pause it.
		VideoTroopsAPI.Instance.SetPausePlayRealAudio (false);
	}
	
	/// <summary>
	/// 关闭扬声器
	/// </summary>
	public void CloseSpeaker(){
		DB.Log("Close speaker btn click");
		VideoTroopsAPI.Instance.SetPausePlayRealAudio (true);
	}
}
