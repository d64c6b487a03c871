/*
 * Binds FXController, a MonoBehaviour component, to Lua through SLua. reg puts the playback
 * methods and a set of properties on the type table, and leaves IsPlay, fxTransform and key
 * read-only by giving them no setter. The metatable is built with no constructor and with
 * MonoBehaviour as parent type, so Lua cannot create an FXController by calling the type. Each
 * wrapper reads the component from slot 1 and further arguments from slot 2 onward, pushes true on
 * success and hands any exception to error.
 */
using System;
using SLua;
using UnityEngine.Scripting;
[Preserve]
public class Lua_FXController : LuaObject {
	/// <summary>
	/// MonoPInvokeCallback lets native Lua call each wrapper as a LuaCSFunction; Preserve keeps
	/// code stripping from removing it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int playEffect(IntPtr l) {
		try {
			FXController self=(FXController)checkSelf(l);
			// The wrapper discards anything playEffect might return and pushes only the success
			// flag, so Lua receives no result.
			self.playEffect();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int resetEffect(IntPtr l) {
		try {
			FXController self=(FXController)checkSelf(l);
			self.resetEffect();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int rePlay(IntPtr l) {
		try {
			FXController self=(FXController)checkSelf(l);
			self.rePlay();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int PlayAnim(IntPtr l) {
		try {
			FXController self=(FXController)checkSelf(l);
			UnityEngine.GameObject a1;
			// Arguments are read in slot order 2, 3 and 4 before PlayAnim is called, so a wrong
			// type in any slot throws and PlayAnim never runs; from Lua the call looks like
			// fx:PlayAnim(go, s, true).
			checkType(l,2,out a1);
			System.String a2;
			checkType(l,3,out a2);
			System.Boolean a3;
			checkType(l,4,out a3);
			self.PlayAnim(a1,a2,a3);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int SetRenderQAfterNgui(IntPtr l) {
		try {
			FXController self=(FXController)checkSelf(l);
			System.Int32 a1;
			// The int from slot 2 is passed straight through; the wrapper applies no range check.
			checkType(l,2,out a1);
			self.SetRenderQAfterNgui(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int play(IntPtr l) {
		try {
			FXController self=(FXController)checkSelf(l);
			self.play();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int playByFn(IntPtr l) {
		try {
			FXController self=(FXController)checkSelf(l);
			EVENT_ELEMENT a1;
			// checkDelegate turns the Lua function in slot 2 into an EVENT_ELEMENT. Its op code is
			// ignored here because the delegate goes straight to playByFn rather than being
			// combined with a field.
			checkDelegate(l,2,out a1);
			self.playByFn(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int stop(IntPtr l) {
		try {
			FXController self=(FXController)checkSelf(l);
			self.stop();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int Recycle(IntPtr l) {
		try {
			FXController self=(FXController)checkSelf(l);
			// lua_gettop counts every stack value including self, so the optional flag is read
			// only when a second value is present. Example: fx:Recycle() gives argc 1 and passes
			// true; fx:Recycle(false) gives argc 2 and passes false.
			int argc=LuaDLL.lua_gettop(l);
			System.Boolean a1=true;
			if(argc>=2) checkType(l,2,out a1);
			self.Recycle(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int scaleParticlesEffect(IntPtr l) {
		try {
			FXController self=(FXController)checkSelf(l);
			System.Single a1;
			// The scale arrives as a float from slot 2 and is passed on unchanged.
			checkType(l,2,out a1);
			self.scaleParticlesEffect(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_IsPlay(IntPtr l) {
		try {
			FXController self=(FXController)checkSelf(l);
			pushValue(l,true);
			// IsPlay is read-only from Lua: reg registers it with a null setter, as it does
			// fxTransform and key.
			pushValue(l,self.IsPlay);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_fxTransform(IntPtr l) {
		try {
			FXController self=(FXController)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.fxTransform);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_layer(IntPtr l) {
		try {
			FXController self=(FXController)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.layer);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_layer(IntPtr l) {
		try {
			FXController self=(FXController)checkSelf(l);
			System.String v;
			checkType(l,2,out v);
			self.layer=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_key(IntPtr l) {
		try {
			FXController self=(FXController)checkSelf(l);
			pushValue(l,true);
			// EfxOrder's key has a setter, but FXController exposes key for reading only.
			pushValue(l,self.key);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_efxOrder(IntPtr l) {
		try {
			FXController self=(FXController)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.efxOrder);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_efxOrder(IntPtr l) {
		try {
			FXController self=(FXController)checkSelf(l);
			EfxOrder v;
			// The value can be an object created through the EfxOrder binding; a value of another
			// type in slot 2 makes checkType throw, and efxOrder stays as it was.
			checkType(l,2,out v);
			self.efxOrder=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_isSkill(IntPtr l) {
		try {
			FXController self=(FXController)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.isSkill);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_isSkill(IntPtr l) {
		try {
			FXController self=(FXController)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			// Each bool property from here on follows the same pair pattern. The getter returns 2
			// values and the setter 1, and a failed read in the setter leaves the flag unchanged.
			self.isSkill=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_remove_parent(IntPtr l) {
		try {
			FXController self=(FXController)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.remove_parent);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_remove_parent(IntPtr l) {
		try {
			FXController self=(FXController)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			self.remove_parent=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_duration(IntPtr l) {
		try {
			FXController self=(FXController)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.duration);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_duration(IntPtr l) {
		try {
			FXController self=(FXController)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			// duration takes a float from slot 2; the wrapper does not reject zero or negative
			// values.
			self.duration=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_dontRecycle(IntPtr l) {
		try {
			FXController self=(FXController)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.dontRecycle);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_dontRecycle(IntPtr l) {
		try {
			FXController self=(FXController)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			self.dontRecycle=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_IsLoop(IntPtr l) {
		try {
			FXController self=(FXController)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.IsLoop);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_IsLoop(IntPtr l) {
		try {
			FXController self=(FXController)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			self.IsLoop=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_PlayOnActive(IntPtr l) {
		try {
			FXController self=(FXController)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.PlayOnActive);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_PlayOnActive(IntPtr l) {
		try {
			FXController self=(FXController)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			self.PlayOnActive=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_m_efxMove(IntPtr l) {
		try {
			FXController self=(FXController)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.m_efxMove);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_m_efxMove(IntPtr l) {
		try {
			FXController self=(FXController)checkSelf(l);
			CEffectMove v;
			checkType(l,2,out v);
			// m_efxMove expects a CEffectMove from slot 2 and is stored without a null check.
			self.m_efxMove=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_childrenEfxSet(IntPtr l) {
		try {
			FXController self=(FXController)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.childrenEfxSet);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_childrenEfxSet(IntPtr l) {
		try {
			FXController self=(FXController)checkSelf(l);
			BaseEffect[] v;
			// The setter replaces the field with the array read from slot 2 rather than changing
			// its elements.
			checkType(l,2,out v);
			self.childrenEfxSet=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_m_transform(IntPtr l) {
		try {
			FXController self=(FXController)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.m_transform);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_m_transform(IntPtr l) {
		try {
			FXController self=(FXController)checkSelf(l);
			UnityEngine.Transform v;
			checkType(l,2,out v);
			self.m_transform=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[Preserve]
	static public void reg(IntPtr l) {
		// Methods are added by delegate and keep their C# names in Lua. Every property passes
		// true, which makes it a member of instances rather than of the type.
		getTypeTable(l,"FXController");
		addMember(l,playEffect);
		addMember(l,resetEffect);
		addMember(l,rePlay);
		addMember(l,PlayAnim);
		addMember(l,SetRenderQAfterNgui);
		addMember(l,play);
		addMember(l,playByFn);
		addMember(l,stop);
		addMember(l,Recycle);
		addMember(l,scaleParticlesEffect);
		addMember(l,"IsPlay",get_IsPlay,null,true);
		addMember(l,"fxTransform",get_fxTransform,null,true);
		addMember(l,"layer",get_layer,set_layer,true);
		addMember(l,"key",get_key,null,true);
		addMember(l,"efxOrder",get_efxOrder,set_efxOrder,true);
		addMember(l,"isSkill",get_isSkill,set_isSkill,true);
		addMember(l,"remove_parent",get_remove_parent,set_remove_parent,true);
		addMember(l,"duration",get_duration,set_duration,true);
		addMember(l,"dontRecycle",get_dontRecycle,set_dontRecycle,true);
		addMember(l,"IsLoop",get_IsLoop,set_IsLoop,true);
		addMember(l,"PlayOnActive",get_PlayOnActive,set_PlayOnActive,true);
		addMember(l,"m_efxMove",get_m_efxMove,set_m_efxMove,true);
		addMember(l,"childrenEfxSet",get_childrenEfxSet,set_childrenEfxSet,true);
		addMember(l,"m_transform",get_m_transform,set_m_transform,true);
		// No constructor is passed here, and MonoBehaviour is given as the parent type of the
		// FXController metatable.
		createTypeMetatable(l,null, typeof(FXController),typeof(UnityEngine.MonoBehaviour));
	}
}
