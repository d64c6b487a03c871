/*
 * Exposes the fields of the Unity component CMeshRenderSlider to Lua scripts through SLua. Each
 * getter reads the component from the Lua stack, pushes a success flag and then the field value.
 * Each setter reads the new value from stack slot 2, assigns it and pushes only the flag. reg ties
 * these callbacks to Lua-side names in the type table and links the metatable to MonoBehaviour so
 * that inherited members resolve. reg must run while the Lua state is being set up, before any
 * script touches CMeshRenderSlider.
 */
using System;
using SLua;
using UnityEngine.Scripting;
[Preserve]
public class Lua_CMeshRenderSlider : LuaObject {
	/// <summary>
	/// The MonoPInvokeCallback attribute lets the callback be handed to native Lua as a
	/// LuaCSFunction under ahead-of-time compilation, and Preserve keeps it from being stripped,
	/// because nothing in C# calls it directly.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_meshRenderer(IntPtr l) {
		try {
			// checkSelf takes the instance from stack slot 1, which is where Lua puts the object
			// for a field access such as obj.meshRenderer.
			CMeshRenderSlider self=(CMeshRenderSlider)checkSelf(l);
			// The leading true is SLua's success marker; the value pushed after it is the actual
			// result.
			pushValue(l,true);
			pushValue(l,self.meshRenderer);
			// The return value counts the values pushed, here the flag plus the field, so Lua sees
			// two results.
			return 2;
		}
		catch(Exception e) {
			// Any exception, including a failed cast of self, is turned into a Lua error by
			// error(l,e) instead of crossing the native boundary; its return count is passed
			// through unchanged.
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_meshRenderer(IntPtr l) {
		try {
			CMeshRenderSlider self=(CMeshRenderSlider)checkSelf(l);
			UnityEngine.MeshRenderer v;
			// Slot 2 holds the right-hand side of the Lua assignment; checkType throws if it
			// cannot be converted to MeshRenderer, and the catch below reports that.
			checkType(l,2,out v);
			self.meshRenderer=v;
			pushValue(l,true);
			// Setters push only the success flag, so one value is returned.
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_meshFilter(IntPtr l) {
		try {
			CMeshRenderSlider self=(CMeshRenderSlider)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.meshFilter);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_meshFilter(IntPtr l) {
		try {
			CMeshRenderSlider self=(CMeshRenderSlider)checkSelf(l);
			UnityEngine.MeshFilter v;
			checkType(l,2,out v);
			self.meshFilter=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_meshSizeX(IntPtr l) {
		try {
			CMeshRenderSlider self=(CMeshRenderSlider)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.meshSizeX);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_meshSizeX(IntPtr l) {
		try {
			CMeshRenderSlider self=(CMeshRenderSlider)checkSelf(l);
			System.Single v;
			// The value is read as System.Single, so a Lua number such as 1.5 arrives as 1.5f;
			// fractional precision beyond float is lost.
			checkType(l,2,out v);
			self.meshSizeX=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_meshSizeZ(IntPtr l) {
		try {
			CMeshRenderSlider self=(CMeshRenderSlider)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.meshSizeZ);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_meshSizeZ(IntPtr l) {
		try {
			CMeshRenderSlider self=(CMeshRenderSlider)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			self.meshSizeZ=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_meshSegment(IntPtr l) {
		try {
			CMeshRenderSlider self=(CMeshRenderSlider)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.meshSegment);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_meshSegment(IntPtr l) {
		try {
			CMeshRenderSlider self=(CMeshRenderSlider)checkSelf(l);
			System.Int32 v;
			// meshSegment is read as Int32, unlike the float sizes above.
			checkType(l,2,out v);
			self.meshSegment=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_meshEulerAngles(IntPtr l) {
		try {
			CMeshRenderSlider self=(CMeshRenderSlider)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.meshEulerAngles);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_meshEulerAngles(IntPtr l) {
		try {
			CMeshRenderSlider self=(CMeshRenderSlider)checkSelf(l);
			UnityEngine.Vector3 v;
			// Vector3 is converted from the Lua value in slot 2 before it is assigned to the
			// component.
			checkType(l,2,out v);
			self.meshEulerAngles=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_width(IntPtr l) {
		try {
			CMeshRenderSlider self=(CMeshRenderSlider)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.width);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_width(IntPtr l) {
		try {
			CMeshRenderSlider self=(CMeshRenderSlider)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			self.width=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_height(IntPtr l) {
		try {
			CMeshRenderSlider self=(CMeshRenderSlider)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.height);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_height(IntPtr l) {
		try {
			CMeshRenderSlider self=(CMeshRenderSlider)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			self.height=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_value(IntPtr l) {
		try {
			CMeshRenderSlider self=(CMeshRenderSlider)checkSelf(l);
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
			CMeshRenderSlider self=(CMeshRenderSlider)checkSelf(l);
			System.Single v;
			// value is a Single, while width and height above are read as Int32.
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
	static public int get_renderQueue(IntPtr l) {
		try {
			CMeshRenderSlider self=(CMeshRenderSlider)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.renderQueue);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_renderQueue(IntPtr l) {
		try {
			CMeshRenderSlider self=(CMeshRenderSlider)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			self.renderQueue=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_PIXELS_RATE_TO_UNITY(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,CMeshRenderSlider.PIXELS_RATE_TO_UNITY);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[Preserve]
	static public void reg(IntPtr l) {
		// getTypeTable opens the Lua table named CMeshRenderSlider that the following addMember
		// calls fill in.
		getTypeTable(l,"CMeshRenderSlider");
		// The final true registers the field as an instance member, accessed through an object
		// rather than through the type table.
		addMember(l,"meshRenderer",get_meshRenderer,set_meshRenderer,true);
		addMember(l,"meshFilter",get_meshFilter,set_meshFilter,true);
		addMember(l,"meshSizeX",get_meshSizeX,set_meshSizeX,true);
		addMember(l,"meshSizeZ",get_meshSizeZ,set_meshSizeZ,true);
		addMember(l,"meshSegment",get_meshSegment,set_meshSegment,true);
		addMember(l,"meshEulerAngles",get_meshEulerAngles,set_meshEulerAngles,true);
		addMember(l,"width",get_width,set_width,true);
		addMember(l,"height",get_height,set_height,true);
		addMember(l,"value",get_value,set_value,true);
		addMember(l,"renderQueue",get_renderQueue,set_renderQueue,true);
		// A null setter makes PIXELS_RATE_TO_UNITY read-only from Lua, and false registers it on
		// the type table as a static member.
		addMember(l,"PIXELS_RATE_TO_UNITY",get_PIXELS_RATE_TO_UNITY,null,false);
		// The null constructor means Lua cannot create this component with new; the MonoBehaviour
		// base lets lookups fall through to inherited members.
		createTypeMetatable(l,null, typeof(CMeshRenderSlider),typeof(UnityEngine.MonoBehaviour));
	}
}
