using System;
using SLua;
using UnityEngine.Scripting;
[Preserve]
public class Lua_J8SDKInterfaceIOS : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int constructor(IntPtr l) {
		try {
			J8SDKInterfaceIOS o=new J8SDKInterfaceIOS();
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int GetPlatformID(IntPtr l) {
		try {
			J8SDKInterfaceIOS self=(J8SDKInterfaceIOS)checkSelf(l);
			var ret=self.GetPlatformID();
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int GetChannelID(IntPtr l) {
		try {
			J8SDKInterfaceIOS self=(J8SDKInterfaceIOS)checkSelf(l);
			var ret=self.GetChannelID();
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int Init(IntPtr l) {
		try {
			J8SDKInterfaceIOS self=(J8SDKInterfaceIOS)checkSelf(l);
			self.Init();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int Login(IntPtr l) {
		try {
			J8SDKInterfaceIOS self=(J8SDKInterfaceIOS)checkSelf(l);
			self.Login();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int Logout(IntPtr l) {
		try {
			J8SDKInterfaceIOS self=(J8SDKInterfaceIOS)checkSelf(l);
			self.Logout();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int CreateRole(IntPtr l) {
		try {
			J8SDKInterfaceIOS self=(J8SDKInterfaceIOS)checkSelf(l);
			J8ExtraGameData a1;
			checkType(l,2,out a1);
			self.CreateRole(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int UpdatePlayerInfo(IntPtr l) {
		try {
			J8SDKInterfaceIOS self=(J8SDKInterfaceIOS)checkSelf(l);
			J8ExtraGameData a1;
			checkType(l,2,out a1);
			self.UpdatePlayerInfo(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int UpdateLevel(IntPtr l) {
		try {
			J8SDKInterfaceIOS self=(J8SDKInterfaceIOS)checkSelf(l);
			J8ExtraGameData a1;
			checkType(l,2,out a1);
			self.UpdateLevel(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int Pay(IntPtr l) {
		try {
			J8SDKInterfaceIOS self=(J8SDKInterfaceIOS)checkSelf(l);
			J8Params a1;
			checkType(l,2,out a1);
			self.Pay(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int QuitApplication(IntPtr l) {
		try {
			J8SDKInterfaceIOS self=(J8SDKInterfaceIOS)checkSelf(l);
			self.QuitApplication();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int GetSDKPlatformType(IntPtr l) {
		try {
			J8SDKInterfaceIOS self=(J8SDKInterfaceIOS)checkSelf(l);
			var ret=self.GetSDKPlatformType();
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_Instance(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,J8SDKInterfaceIOS.Instance);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"J8SDKInterfaceIOS");
		addMember(l,GetPlatformID);
		addMember(l,GetChannelID);
		addMember(l,Init);
		addMember(l,Login);
		addMember(l,Logout);
		addMember(l,CreateRole);
		addMember(l,UpdatePlayerInfo);
		addMember(l,UpdateLevel);
		addMember(l,Pay);
		addMember(l,QuitApplication);
		addMember(l,GetSDKPlatformType);
		addMember(l,"Instance",get_Instance,null,false);
		createTypeMetatable(l,constructor, typeof(J8SDKInterfaceIOS),typeof(J8SDKInterface));
	}
}
