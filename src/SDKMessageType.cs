/// <summary>
/// Kinds of message the native SDK sends as "<(int)type>;<info>" (SDKMessageHandle.HandleMessage).
/// </summary>
public enum SDKMessageType
{
	ON_CHANGE_NET_STATE = 0,
	ON_LOGIN = 1,
	ON_NOTIFICATION = 2,
	ON_GET_PHONE_INFO = 3,
	ON_LOGOUT = 4,
	ON_CHANGE_USER = 5,
	ON_CLICK_RETRY = 6,
}
