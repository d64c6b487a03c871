/*
 * Exposes CMeshRenderAnimation components to Lua: ten method wrappers, twelve read-write
 * properties for its mesh, atlas and playback fields, and one static read-only constant. Instance
 * wrappers take self from stack index 1 via checkSelf and any arguments from index 2 on. Methods
 * and setters push only the success flag and return 1, while getters push the flag and the value
 * and return 2. Exceptions from the cast, the argument reads or the member itself go to
 * error(l,e). reg binds everything to the CMeshRenderAnimation type table with MonoBehaviour as
 * parent and no constructor.
 */
using System;
using SLua;
using UnityEngine.Scripting;
[Preserve]
public class Lua_CMeshRenderAnimation : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int SetAtlasName(IntPtr l) {
		try {
			// The cast throws if checkSelf yields an object of another type, and the catch turns
			// that into a Lua error.
			CMeshRenderAnimation self=(CMeshRenderAnimation)checkSelf(l);
			System.String a1;
			// Index 2 holds the first real argument because index 1 is the object itself.
			checkType(l,2,out a1);
			self.SetAtlasName(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int GetAtlas(IntPtr l) {
		try {
			CMeshRenderAnimation self=(CMeshRenderAnimation)checkSelf(l);
			// Any value GetAtlas returns is not pushed, so Lua only receives the success flag from
			// this call.
			self.GetAtlas();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int SetSpritePrefix(IntPtr l) {
		try {
			// SetSpritePrefix is a method call separate from the spritePrefix property setter
			// below, and the two go through different C# members.
			CMeshRenderAnimation self=(CMeshRenderAnimation)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			self.SetSpritePrefix(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int StartPlay(IntPtr l) {
		try {
			CMeshRenderAnimation self=(CMeshRenderAnimation)checkSelf(l);
			// StartPlay, StopPlay, RebuildSpriteList, SaveAtlasName, ClearReference and ClearMesh
			// all take only self and push only the flag.
			self.StartPlay();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int StopPlay(IntPtr l) {
		try {
			CMeshRenderAnimation self=(CMeshRenderAnimation)checkSelf(l);
			self.StopPlay();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int RebuildSpriteList(IntPtr l) {
		try {
			CMeshRenderAnimation self=(CMeshRenderAnimation)checkSelf(l);
			self.RebuildSpriteList();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int SetUV(IntPtr l) {
		try {
			CMeshRenderAnimation self=(CMeshRenderAnimation)checkSelf(l);
			UnityEngine.Vector2 a1;
			// Reads two Vector2 values at indices 2 and 3 and passes them to SetUV in that order.
			checkType(l,2,out a1);
			UnityEngine.Vector2 a2;
			checkType(l,3,out a2);
			self.SetUV(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int SaveAtlasName(IntPtr l) {
		try {
			CMeshRenderAnimation self=(CMeshRenderAnimation)checkSelf(l);
			self.SaveAtlasName();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int ClearReference(IntPtr l) {
		try {
			CMeshRenderAnimation self=(CMeshRenderAnimation)checkSelf(l);
			self.ClearReference();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int ClearMesh(IntPtr l) {
		try {
			CMeshRenderAnimation self=(CMeshRenderAnimation)checkSelf(l);
			self.ClearMesh();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_meshRenderer(IntPtr l) {
		try {
			// Getters follow one pattern: self is read from index 1, then true and the current
			// value are pushed, and the getter returns 2.
			CMeshRenderAnimation self=(CMeshRenderAnimation)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.meshRenderer);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_meshRenderer(IntPtr l) {
		try {
			// Setters read the new value from index 2, assign it directly to the member and return
			// 1 with only the success flag.
			CMeshRenderAnimation self=(CMeshRenderAnimation)checkSelf(l);
			UnityEngine.MeshRenderer v;
			checkType(l,2,out v);
			// No check is made on v in this wrapper; whatever checkType produced is assigned.
			self.meshRenderer=v;
			pushValue(l,true);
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
			// Returns the MeshFilter reference as stored, and no lookup on the GameObject is made
			// here.
			CMeshRenderAnimation self=(CMeshRenderAnimation)checkSelf(l);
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
			CMeshRenderAnimation self=(CMeshRenderAnimation)checkSelf(l);
			// meshRenderer and meshFilter are component references, and the setters store whatever
			// reference Lua passes.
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
			CMeshRenderAnimation self=(CMeshRenderAnimation)checkSelf(l);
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
			CMeshRenderAnimation self=(CMeshRenderAnimation)checkSelf(l);
			System.Single v;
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
			CMeshRenderAnimation self=(CMeshRenderAnimation)checkSelf(l);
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
			CMeshRenderAnimation self=(CMeshRenderAnimation)checkSelf(l);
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
			CMeshRenderAnimation self=(CMeshRenderAnimation)checkSelf(l);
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
			CMeshRenderAnimation self=(CMeshRenderAnimation)checkSelf(l);
			System.Int32 v;
			// meshSegment is read as Int32, unlike the Single mesh sizes.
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
			CMeshRenderAnimation self=(CMeshRenderAnimation)checkSelf(l);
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
			CMeshRenderAnimation self=(CMeshRenderAnimation)checkSelf(l);
			UnityEngine.Vector3 v;
			// meshEulerAngles is read as one Vector3 value and assigned whole.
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
	static public int get_playing(IntPtr l) {
		try {
			CMeshRenderAnimation self=(CMeshRenderAnimation)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.playing);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_playing(IntPtr l) {
		try {
			CMeshRenderAnimation self=(CMeshRenderAnimation)checkSelf(l);
			System.Boolean v;
			// Writing playing here only assigns the bool and does not call StartPlay or StopPlay.
			checkType(l,2,out v);
			self.playing=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_atlas(IntPtr l) {
		try {
			CMeshRenderAnimation self=(CMeshRenderAnimation)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.atlas);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_atlas(IntPtr l) {
		try {
			CMeshRenderAnimation self=(CMeshRenderAnimation)checkSelf(l);
			UIAtlas v;
			// The atlas value must be a UIAtlas, read as an object reference from index 2.
			checkType(l,2,out v);
			self.atlas=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_spritePrefix(IntPtr l) {
		try {
			CMeshRenderAnimation self=(CMeshRenderAnimation)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.spritePrefix);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_spritePrefix(IntPtr l) {
		try {
			CMeshRenderAnimation self=(CMeshRenderAnimation)checkSelf(l);
			System.String v;
			// Setting spritePrefix through this property assigns the string only and does not
			// invoke SetSpritePrefix.
			checkType(l,2,out v);
			self.spritePrefix=v;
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
			CMeshRenderAnimation self=(CMeshRenderAnimation)checkSelf(l);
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
			CMeshRenderAnimation self=(CMeshRenderAnimation)checkSelf(l);
			System.Int32 v;
			// renderQueue is read as Int32 and assigned without a range check in this wrapper.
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
	static public int get_fps(IntPtr l) {
		try {
			CMeshRenderAnimation self=(CMeshRenderAnimation)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.fps);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_fps(IntPtr l) {
		try {
			CMeshRenderAnimation self=(CMeshRenderAnimation)checkSelf(l);
			System.Int32 v;
			// fps is read as Int32, and this wrapper passes zero or negative values through
			// unchanged.
			checkType(l,2,out v);
			self.fps=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_loop(IntPtr l) {
		try {
			CMeshRenderAnimation self=(CMeshRenderAnimation)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.loop);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_loop(IntPtr l) {
		try {
			CMeshRenderAnimation self=(CMeshRenderAnimation)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			self.loop=v;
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
			// Read straight from the static member without checkSelf, so no instance is needed and
			// every call yields the same value.
			pushValue(l,CMeshRenderAnimation.PIXELS_RATE_TO_UNITY);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[Preserve]
	static public void reg(IntPtr l) {
		// Opens the CMeshRenderAnimation type table that the following addMember calls fill.
		getTypeTable(l,"CMeshRenderAnimation");
		// Method wrappers are added by delegate, while the property entries below pair a Lua name
		// with a getter and a setter.
		addMember(l,SetAtlasName);
		addMember(l,GetAtlas);
		addMember(l,SetSpritePrefix);
		addMember(l,StartPlay);
		addMember(l,StopPlay);
		addMember(l,RebuildSpriteList);
		addMember(l,SetUV);
		addMember(l,SaveAtlasName);
		addMember(l,ClearReference);
		addMember(l,ClearMesh);
		// The final true marks each of these twelve properties as an instance member, read and
		// written through self at index 1.
		addMember(l,"meshRenderer",get_meshRenderer,set_meshRenderer,true);
		addMember(l,"meshFilter",get_meshFilter,set_meshFilter,true);
		addMember(l,"meshSizeX",get_meshSizeX,set_meshSizeX,true);
		addMember(l,"meshSizeZ",get_meshSizeZ,set_meshSizeZ,true);
		addMember(l,"meshSegment",get_meshSegment,set_meshSegment,true);
		addMember(l,"meshEulerAngles",get_meshEulerAngles,set_meshEulerAngles,true);
		addMember(l,"playing",get_playing,set_playing,true);
		addMember(l,"atlas",get_atlas,set_atlas,true);
		addMember(l,"spritePrefix",get_spritePrefix,set_spritePrefix,true);
		addMember(l,"renderQueue",get_renderQueue,set_renderQueue,true);
		addMember(l,"fps",get_fps,set_fps,true);
		addMember(l,"loop",get_loop,set_loop,true);
		// Registered with false as a static member and with a null setter, so only a getter is
		// bound.
		addMember(l,"PIXELS_RATE_TO_UNITY",get_PIXELS_RATE_TO_UNITY,null,false);
		// No constructor is passed, and MonoBehaviour is named as the parent type.
		createTypeMetatable(l,null, typeof(CMeshRenderAnimation),typeof(UnityEngine.MonoBehaviour));
	}
}
