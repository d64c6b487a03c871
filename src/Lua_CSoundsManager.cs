/*
 * Exposes CSoundsManager, a MonoBehaviour, to Lua through SLua. Each instance wrapper reads self
 * from Lua argument 1 with checkSelf, converts the remaining arguments with checkType starting at
 * index 2, forwards to the real method or field, and pushes true followed by any result; the
 * returned count covers the flag plus the values. Exceptions are caught and turned into a Lua-side
 * failure through error. The static entry points getInstance_s, g_instance and mLight use no self.
 * Scripts can only reach these members after reg has filled the type table and built the
 * metatable.
 */
using System;
using SLua;
using UnityEngine.Scripting;
[Preserve]
public class Lua_CSoundsManager : LuaObject {
	/// <summary>
	/// The _s suffix marks this function as static for SLua's addMember, which registers it on the
	/// type table without the suffix; no self argument is read.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int getInstance_s(IntPtr l) {
		try {
			var ret=CSoundsManager.getInstance();
			// SLua's calling convention puts a true success flag before the results, so returning
			// 2 means the flag plus the instance.
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			// Any exception, including a failed argument conversion, is turned into a Lua error
			// result here instead of escaping the native callback.
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int playSound(IntPtr l) {
		try {
			// checkSelf reads argument 1 as the target object; a wrong type makes the cast throw,
			// and the catch reports it.
			CSoundsManager self=(CSoundsManager)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			self.playSound(a1);
			pushValue(l,true);
			// Only the flag is returned; no value from playSound reaches Lua.
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int removeSound(IntPtr l) {
		try {
			CSoundsManager self=(CSoundsManager)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			self.removeSound(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int stopSound(IntPtr l) {
		try {
			CSoundsManager self=(CSoundsManager)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			self.stopSound(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int setSoundVolume(IntPtr l) {
		try {
			CSoundsManager self=(CSoundsManager)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			System.Single a2;
			// The volume is the third Lua argument, after self and the sound name; for example
			// obj:setSoundVolume(name, 0.5) puts 0.5 at index 3.
			checkType(l,3,out a2);
			self.setSoundVolume(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int getSound(IntPtr l) {
		try {
			CSoundsManager self=(CSoundsManager)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			// Whatever getSound returns, including null, is pushed after the flag as the second
			// result.
			var ret=self.getSound(a1);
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
	static public int clear(IntPtr l) {
		try {
			CSoundsManager self=(CSoundsManager)checkSelf(l);
			self.clear();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int StopAll(IntPtr l) {
		try {
			CSoundsManager self=(CSoundsManager)checkSelf(l);
			self.StopAll();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int RePlay(IntPtr l) {
		try {
			CSoundsManager self=(CSoundsManager)checkSelf(l);
			self.RePlay();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int SetSoundWeak(IntPtr l) {
		try {
			CSoundsManager self=(CSoundsManager)checkSelf(l);
			System.Boolean a1;
			checkType(l,2,out a1);
			// SetSoundWeak is a method call, separate from the isWeak property setter below, which
			// assigns the field directly.
			self.SetSoundWeak(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int ClearWavGameObject(IntPtr l) {
		try {
			CSoundsManager self=(CSoundsManager)checkSelf(l);
			self.ClearWavGameObject();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int PlaySoundByResource(IntPtr l) {
		try {
			CSoundsManager self=(CSoundsManager)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			self.PlaySoundByResource(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_soundOff(IntPtr l) {
		try {
			CSoundsManager self=(CSoundsManager)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.soundOff);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_soundOff(IntPtr l) {
		try {
			CSoundsManager self=(CSoundsManager)checkSelf(l);
			System.Boolean v;
			// For a property setter the new value sits at index 2, after self, and only the flag
			// is returned.
			checkType(l,2,out v);
			self.soundOff=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_bgVolume(IntPtr l) {
		try {
			CSoundsManager self=(CSoundsManager)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.bgVolume);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_bgVolume(IntPtr l) {
		try {
			CSoundsManager self=(CSoundsManager)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			self.bgVolume=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_normalVolume(IntPtr l) {
		try {
			CSoundsManager self=(CSoundsManager)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.normalVolume);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_normalVolume(IntPtr l) {
		try {
			CSoundsManager self=(CSoundsManager)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			self.normalVolume=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_isWeak(IntPtr l) {
		try {
			CSoundsManager self=(CSoundsManager)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.isWeak);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_isWeak(IntPtr l) {
		try {
			CSoundsManager self=(CSoundsManager)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			self.isWeak=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_g_instance(IntPtr l) {
		// g_instance is static, so there is no checkSelf and the getter works without a
		// CSoundsManager object in hand.
		try {
			pushValue(l,true);
			pushValue(l,CSoundsManager.g_instance);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_g_instance(IntPtr l) {
		try {
			CSoundsManager v;
			// The value is still read from index 2 even though no self is used; it overwrites the
			// static g_instance for every caller.
			checkType(l,2,out v);
			CSoundsManager.g_instance=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_mLight(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,CSoundsManager.mLight);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_mLight(IntPtr l) {
		try {
			UnityEngine.GameObject v;
			// mLight is a static GameObject field, so this assignment is shared by all
			// CSoundsManager objects.
			checkType(l,2,out v);
			CSoundsManager.mLight=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"CSoundsManager");
		addMember(l,getInstance_s);
		addMember(l,playSound);
		addMember(l,removeSound);
		addMember(l,stopSound);
		addMember(l,setSoundVolume);
		addMember(l,getSound);
		addMember(l,clear);
		addMember(l,StopAll);
		addMember(l,RePlay);
		addMember(l,SetSoundWeak);
		addMember(l,ClearWavGameObject);
		addMember(l,PlaySoundByResource);
		// The final true registers soundOff as an instance property, reached through a
		// CSoundsManager object.
		addMember(l,"soundOff",get_soundOff,set_soundOff,true);
		addMember(l,"bgVolume",get_bgVolume,set_bgVolume,true);
		addMember(l,"normalVolume",get_normalVolume,set_normalVolume,true);
		addMember(l,"isWeak",get_isWeak,set_isWeak,true);
		// false registers g_instance and mLight as static properties on the type table rather than
		// per object.
		addMember(l,"g_instance",get_g_instance,set_g_instance,false);
		addMember(l,"mLight",get_mLight,set_mLight,false);
		// With a null constructor Lua gets no way to create a CSoundsManager here, so scripts
		// obtain one through getInstance or g_instance; naming MonoBehaviour as the parent lets
		// lookups fall through to that type's bindings.
		createTypeMetatable(l,null, typeof(CSoundsManager),typeof(UnityEngine.MonoBehaviour));
	}
}
