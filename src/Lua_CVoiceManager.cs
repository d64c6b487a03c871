/*
 * Exposes CVoiceManager to Lua through SLua. Unlike the MonoBehaviour wrappers, reg passes a
 * constructor to createTypeMetatable, so Lua can create a new CVoiceManager as well as obtain one
 * through the static getInstance_s. Every other wrapper takes the target from argument 1 with
 * checkSelf, reads string or Boolean arguments from index 2 on, calls the matching method and
 * returns only the true success flag; exceptions become Lua errors through error. No property is
 * registered, so all access goes through these methods.
 */
using System;
using SLua;
using UnityEngine.Scripting;
[Preserve]
public class Lua_CVoiceManager : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int constructor(IntPtr l) {
		try {
			// Runs the parameterless constructor and pushes the new object after the flag.
			CVoiceManager o=new CVoiceManager();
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
	static public int getInstance_s(IntPtr l) {
		try {
			// Static: no self is read, and the result of getInstance is returned as the second
			// value.
			var ret=CVoiceManager.getInstance();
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
			CVoiceManager self=(CVoiceManager)checkSelf(l);
			// The binding forwards Init with no arguments and imposes no order on it relative to
			// Login or the other calls.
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
			CVoiceManager self=(CVoiceManager)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			System.String a2;
			checkType(l,3,out a2);
			System.String a3;
			// Login reads three strings from indices 2, 3 and 4 and passes them on in that same
			// order.
			checkType(l,4,out a3);
			self.Login(a1,a2,a3);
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
			CVoiceManager self=(CVoiceManager)checkSelf(l);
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
	static public int RecordStart(IntPtr l) {
		try {
			CVoiceManager self=(CVoiceManager)checkSelf(l);
			self.RecordStart();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int RecordStop(IntPtr l) {
		try {
			CVoiceManager self=(CVoiceManager)checkSelf(l);
			System.Boolean a1;
			// RecordStop takes one Boolean at index 2, passed straight through.
			checkType(l,2,out a1);
			self.RecordStop(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int RecordStartPlay(IntPtr l) {
		try {
			CVoiceManager self=(CVoiceManager)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			// The string at index 2 is the only input; Lua receives no value back from
			// RecordStartPlay.
			self.RecordStartPlay(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int RecordStopPlay(IntPtr l) {
		try {
			CVoiceManager self=(CVoiceManager)checkSelf(l);
			self.RecordStopPlay();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int SpeechSet(IntPtr l) {
		try {
			CVoiceManager self=(CVoiceManager)checkSelf(l);
			self.SpeechSet();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int SpeechStart(IntPtr l) {
		try {
			CVoiceManager self=(CVoiceManager)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			System.String a2;
			// SpeechStart takes two strings, at indices 2 and 3.
			checkType(l,3,out a2);
			self.SpeechStart(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int JoinRoom(IntPtr l) {
		try {
			CVoiceManager self=(CVoiceManager)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			// JoinRoom and ExitRoom each take one string at index 2; the binding keeps no record
			// of which rooms were joined.
			self.JoinRoom(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int ExitRoom(IntPtr l) {
		try {
			CVoiceManager self=(CVoiceManager)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			self.ExitRoom(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int OpenMic(IntPtr l) {
		try {
			CVoiceManager self=(CVoiceManager)checkSelf(l);
			// OpenMic, CloseMic, OpenSpeaker and CloseSpeaker take only self and return only the
			// flag.
			self.OpenMic();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int CloseMic(IntPtr l) {
		try {
			CVoiceManager self=(CVoiceManager)checkSelf(l);
			self.CloseMic();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int OpenSpeaker(IntPtr l) {
		try {
			CVoiceManager self=(CVoiceManager)checkSelf(l);
			self.OpenSpeaker();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int CloseSpeaker(IntPtr l) {
		try {
			CVoiceManager self=(CVoiceManager)checkSelf(l);
			self.CloseSpeaker();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"CVoiceManager");
		addMember(l,getInstance_s);
		addMember(l,Init);
		addMember(l,Login);
		addMember(l,Logout);
		addMember(l,RecordStart);
		addMember(l,RecordStop);
		addMember(l,RecordStartPlay);
		addMember(l,RecordStopPlay);
		addMember(l,SpeechSet);
		addMember(l,SpeechStart);
		addMember(l,JoinRoom);
		addMember(l,ExitRoom);
		addMember(l,OpenMic);
		addMember(l,CloseMic);
		addMember(l,OpenSpeaker);
		addMember(l,CloseSpeaker);
		// Passing constructor here is what lets Lua call CVoiceManager() to get a fresh object; no
		// parent type is named.
		createTypeMetatable(l,constructor, typeof(CVoiceManager));
	}
}
