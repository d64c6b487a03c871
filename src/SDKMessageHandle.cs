/*
 * Dispatches a "type;info" message string to SDK state updates and callbacks, returning true when
 * the type number matches a handled case and false otherwise.
 */
using System;
using UnityEngine;

public class SDKMessageHandle 
{
	public static bool HandleMessage(string msg)
	{
		string[] msgs = msg.Split(';');
		// A message with no ';' or with more than one is rejected, so the info part itself can
		// never contain ';'.
		if (msgs.Length != 2)
		{
			return false;
		}
		Debug.Log("HandleMessage=" + msg);
		// A non-numeric type throws FormatException. A number that matches no case falls through
		// to default and returns false.
		SDKMessageType type = (SDKMessageType)int.Parse(msgs[0]);
		string info = msgs[1];
		switch (type)
		{
		case SDKMessageType.ON_CHANGE_NET_STATE:
			SDKInfo.NetState = info;
			return true;
		case SDKMessageType.ON_LOGIN:
			if (!SDKPlatform.analytical(info))
			{
				return true;
			}
			J8SDKCallback.getInstance().OnLoginSuc(info);

			return true;
		case SDKMessageType.ON_NOTIFICATION:
			return true;
		case SDKMessageType.ON_GET_PHONE_INFO:
			SDKInfo.SetPhoneInfo(info);
			// Reports the battery level already stored, which SetPhoneInfo does not change.
			J8SDKCallback.getInstance().OnBatteryChanged(SDKInfo.BatteryLevel);
			return true;
		case SDKMessageType.ON_LOGOUT:
			J8SDKCallback.getInstance().OnLogout();
			return true;
		case SDKMessageType.ON_CHANGE_USER:
			// A user change is re-dispatched as a login message carrying the same info.
			HandleMessage(((int)SDKMessageType.ON_LOGIN) + ";" + info);
			return true;
		case SDKMessageType.ON_CLICK_RETRY:
			return true;
		default:
			return false;
		}
	}
}
