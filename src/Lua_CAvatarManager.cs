/*
 * Binds CAvatarManager to Lua: reg registers a constructor, a static getInstance, the manager's
 * avatar methods and the m_dicAvatar field. Each bound function takes the manager from slot 1 via
 * checkSelf, reads arguments from slot 2 upward in C# parameter order, and calls the same-named C#
 * method. It pushes true followed by any return value, giving 2 for value-returning calls and 1
 * for void calls; an exception at any step becomes a Lua error through error(l,e). Several calls
 * take a UInt32 avatar id, the same key type as m_dicAvatar.
 */
using System;
using SLua;
using UnityEngine.Scripting;
[Preserve]
public class Lua_CAvatarManager : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int constructor(IntPtr l) {
		try {
			// Each call to the type from Lua runs new CAvatarManager(), separate from whatever
			// getInstance returns. Bound methods act on whichever object arrives as self.
			CAvatarManager o=new CAvatarManager();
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
			// Static call: no self is read, and the object getInstance returns is pushed after the
			// flag.
			var ret=CAvatarManager.getInstance();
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
	static public int SetMyself(IntPtr l) {
		try {
			CAvatarManager self=(CAvatarManager)checkSelf(l);
			CAvatar a1;
			// Argument 2 must be a CAvatar object held by Lua; any other value makes checkType
			// throw before SetMyself runs.
			checkType(l,2,out a1);
			self.SetMyself(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int GetMyself(IntPtr l) {
		try {
			CAvatarManager self=(CAvatarManager)checkSelf(l);
			// GetMyself takes no argument and pushes its CAvatar result as the second value.
			var ret=self.GetMyself();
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
	static public int SetMyPet(IntPtr l) {
		try {
			CAvatarManager self=(CAvatarManager)checkSelf(l);
			CAvatar a1;
			checkType(l,2,out a1);
			// Same layout as SetMyself: one CAvatar at slot 2 and only the flag back.
			self.SetMyPet(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int GetMyPet(IntPtr l) {
		try {
			CAvatarManager self=(CAvatarManager)checkSelf(l);
			var ret=self.GetMyPet();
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
	static public int AddMySummon(IntPtr l) {
		try {
			CAvatarManager self=(CAvatarManager)checkSelf(l);
			System.UInt32 a1;
			// Slot 2 is the UInt32 id and slot 3 the CAvatar, so mgr:AddMySummon(12, av) calls
			// AddMySummon(12, av).
			checkType(l,2,out a1);
			CAvatar a2;
			checkType(l,3,out a2);
			self.AddMySummon(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int RemoveMySummon(IntPtr l) {
		try {
			CAvatarManager self=(CAvatarManager)checkSelf(l);
			System.UInt32 a1;
			checkType(l,2,out a1);
			// Removal needs only the UInt32 id, not the CAvatar passed to AddMySummon.
			self.RemoveMySummon(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int GetMySummons(IntPtr l) {
		try {
			CAvatarManager self=(CAvatarManager)checkSelf(l);
			// The collection GetMySummons returns is pushed as one value after the flag.
			var ret=self.GetMySummons();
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
	static public int IsHaveCAvatar(IntPtr l) {
		try {
			CAvatarManager self=(CAvatarManager)checkSelf(l);
			System.UInt32 a1;
			checkType(l,2,out a1);
			// The lookup result is the second pushed value, after true.
			var ret=self.IsHaveCAvatar(a1);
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
	static public int ClearMyself(IntPtr l) {
		try {
			CAvatarManager self=(CAvatarManager)checkSelf(l);
			self.ClearMyself();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int ClearAvatars(IntPtr l) {
		try {
			CAvatarManager self=(CAvatarManager)checkSelf(l);
			self.ClearAvatars();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int ClearAllAvatarsImmediate(IntPtr l) {
		try {
			CAvatarManager self=(CAvatarManager)checkSelf(l);
			// Like ClearMyself and ClearAvatars, it takes nothing beyond self and pushes only the
			// flag.
			self.ClearAllAvatarsImmediate();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int GetCAvatar(IntPtr l) {
		try {
			CAvatarManager self=(CAvatarManager)checkSelf(l);
			System.UInt32 a1;
			checkType(l,2,out a1);
			// GetCAvatar takes the same UInt32 id as IsHaveCAvatar and pushes the CAvatar it
			// returns.
			var ret=self.GetCAvatar(a1);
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
	static public int CreateMyself(IntPtr l) {
		try {
			CAvatarManager self=(CAvatarManager)checkSelf(l);
			CAvatarData a1;
			// CreateMyself and CreateAvatar both take a CAvatarData from slot 2. They differ only
			// in which C# method receives it.
			checkType(l,2,out a1);
			self.CreateMyself(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int CreateAvatar(IntPtr l) {
		try {
			CAvatarManager self=(CAvatarManager)checkSelf(l);
			CAvatarData a1;
			checkType(l,2,out a1);
			self.CreateAvatar(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int RemoveAvatar(IntPtr l) {
		try {
			CAvatarManager self=(CAvatarManager)checkSelf(l);
			System.UInt32 a1;
			checkType(l,2,out a1);
			// RemoveAvatar takes only the UInt32 id and pushes the flag.
			self.RemoveAvatar(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int SetElementData(IntPtr l) {
		try {
			CAvatarManager self=(CAvatarManager)checkSelf(l);
			CAvatarElementData a1;
			checkType(l,2,out a1);
			// The CAvatarElementData must already be a C# object on the Lua side; checkType
			// rejects anything else.
			self.SetElementData(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int MoveAvatar(IntPtr l) {
		try {
			CAvatarManager self=(CAvatarManager)checkSelf(l);
			System.UInt32 a1;
			checkType(l,2,out a1);
			UnityEngine.Vector3 a2;
			checkType(l,3,out a2);
			System.Single a3;
			// Three arguments: a UInt32 id at slot 2, a Vector3 at slot 3 and a float at slot 4.
			// For example, mgr:MoveAvatar(12, pos, 0.5) reads a1 = 12, a2 = pos and a3 = 0.5.
			checkType(l,4,out a3);
			self.MoveAvatar(a1,a2,a3);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int CreateStaticAvatar(IntPtr l) {
		try {
			CAvatarManager self=(CAvatarManager)checkSelf(l);
			System.UInt32 a1;
			checkType(l,2,out a1);
			// CreateStaticAvatar takes a single UInt32 from slot 2, while ClearStaticAvatar below
			// takes nothing beyond self.
			self.CreateStaticAvatar(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int ClearStaticAvatar(IntPtr l) {
		try {
			CAvatarManager self=(CAvatarManager)checkSelf(l);
			self.ClearStaticAvatar();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_m_dicAvatar(IntPtr l) {
		try {
			CAvatarManager self=(CAvatarManager)checkSelf(l);
			pushValue(l,true);
			// The whole Dictionary<UInt32, CAvatar> goes to Lua as one value after the flag.
			pushValue(l,self.m_dicAvatar);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_m_dicAvatar(IntPtr l) {
		try {
			CAvatarManager self=(CAvatarManager)checkSelf(l);
			System.Collections.Generic.Dictionary<System.UInt32,CAvatar> v;
			// The setter replaces the field with the dictionary read from slot 2; it does not
			// merge entries into the old one.
			checkType(l,2,out v);
			self.m_dicAvatar=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"CAvatarManager");
		addMember(l,getInstance_s);
		addMember(l,SetMyself);
		addMember(l,GetMyself);
		addMember(l,SetMyPet);
		addMember(l,GetMyPet);
		addMember(l,AddMySummon);
		addMember(l,RemoveMySummon);
		addMember(l,GetMySummons);
		addMember(l,IsHaveCAvatar);
		addMember(l,ClearMyself);
		addMember(l,ClearAvatars);
		addMember(l,ClearAllAvatarsImmediate);
		addMember(l,GetCAvatar);
		addMember(l,CreateMyself);
		addMember(l,CreateAvatar);
		addMember(l,RemoveAvatar);
		addMember(l,SetElementData);
		addMember(l,MoveAvatar);
		addMember(l,CreateStaticAvatar);
		addMember(l,ClearStaticAvatar);
		// m_dicAvatar is the only named property; true registers it as an instance member read
		// through checkSelf.
		addMember(l,"m_dicAvatar",get_m_dicAvatar,set_m_dicAvatar,true);
		// Unlike the MonoBehaviour bindings, no parent type is given, and passing constructor
		// makes the type callable from Lua.
		createTypeMetatable(l,constructor, typeof(CAvatarManager));
	}
}
