/*
 * Exposes CMeshRenderSliderProcess to Lua through SLua as four read-write instance fields: a float
 * value, a float strength, and two references, headBlood and backBlood, to CMeshRenderSlider
 * components. The getters push a success flag and the field, and the setters read slot 2, assign
 * it and push the flag. reg publishes the fields under their C# names and links the metatable to
 * MonoBehaviour. Setting headBlood or backBlood from Lua requires that CMeshRenderSlider is also
 * registered, because Lua hands in objects of that bound type.
 */
using System;
using SLua;
using UnityEngine.Scripting;
[Preserve]
public class Lua_CMeshRenderSliderProcess : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_value(IntPtr l) {
		try {
			CMeshRenderSliderProcess self=(CMeshRenderSliderProcess)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.value);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_value(IntPtr l) {
		try {
			CMeshRenderSliderProcess self=(CMeshRenderSliderProcess)checkSelf(l);
			System.Single v;
			// The Lua number in slot 2 is converted to Single before it replaces value.
			checkType(l,2,out v);
			self.value=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_headBlood(IntPtr l) {
		try {
			CMeshRenderSliderProcess self=(CMeshRenderSliderProcess)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.headBlood);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_headBlood(IntPtr l) {
		try {
			CMeshRenderSliderProcess self=(CMeshRenderSliderProcess)checkSelf(l);
			CMeshRenderSlider v;
			// checkType must turn the Lua object in slot 2 into a CMeshRenderSlider, so the
			// argument has to be an instance bound through Lua_CMeshRenderSlider; any other value
			// throws and reaches the catch.
			checkType(l,2,out v);
			self.headBlood=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_backBlood(IntPtr l) {
		try {
			CMeshRenderSliderProcess self=(CMeshRenderSliderProcess)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.backBlood);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_backBlood(IntPtr l) {
		try {
			CMeshRenderSliderProcess self=(CMeshRenderSliderProcess)checkSelf(l);
			CMeshRenderSlider v;
			checkType(l,2,out v);
			self.backBlood=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_strength(IntPtr l) {
		try {
			CMeshRenderSliderProcess self=(CMeshRenderSliderProcess)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.strength);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_strength(IntPtr l) {
		try {
			CMeshRenderSliderProcess self=(CMeshRenderSliderProcess)checkSelf(l);
			System.Single v;
			// strength is converted to Single just as value is.
			checkType(l,2,out v);
			self.strength=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[Preserve]
	static public void reg(IntPtr l) {
		// Names the type table CMeshRenderSliderProcess, so Lua refers to the type by that name.
		getTypeTable(l,"CMeshRenderSliderProcess");
		addMember(l,"value",get_value,set_value,true);
		addMember(l,"headBlood",get_headBlood,set_headBlood,true);
		addMember(l,"backBlood",get_backBlood,set_backBlood,true);
		addMember(l,"strength",get_strength,set_strength,true);
		// There is no constructor, as with other MonoBehaviour-derived bindings here, so instances
		// must come from the Unity side.
		createTypeMetatable(l,null, typeof(CMeshRenderSliderProcess),typeof(UnityEngine.MonoBehaviour));
	}
}
