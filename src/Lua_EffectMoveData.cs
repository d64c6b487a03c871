/*
 * Exposes EffectMoveData to Lua through SLua as a plain data object. reg registers a no-argument
 * constructor, the reset method and thirteen instance properties (startPos, endPos, speed, rate,
 * minHeight, maxHeight, delay, random, direction, path, targetUid, posType, isLookAt). Each
 * property has a getter that pushes true and the field value and a setter that reads index 2 and
 * assigns the field; exceptions anywhere become Lua errors through error.
 */
using System;
using SLua;
using UnityEngine.Scripting;
[Preserve]
public class Lua_EffectMoveData : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int constructor(IntPtr l) {
		try {
			// Creates an EffectMoveData with its parameterless constructor.
			EffectMoveData o=new EffectMoveData();
			pushValue(l,true);
			pushValue(l,o);
			// Returning 2 counts the success flag plus the new object.
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int reset(IntPtr l) {
		try {
			EffectMoveData self=(EffectMoveData)checkSelf(l);
			// reset runs on the object from argument 1; Lua gets only the flag back.
			self.reset();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_startPos(IntPtr l) {
		try {
			EffectMoveData self=(EffectMoveData)checkSelf(l);
			pushValue(l,true);
			// startPos is a Vector3 struct; the getter pushes its current value as the second
			// result.
			pushValue(l,self.startPos);
			return 2;
		}
		catch(Exception e) {
			// Any failure, such as a wrong self type, is turned into a Lua error result here; the
			// same catch closes every wrapper in this file.
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_startPos(IntPtr l) {
		try {
			EffectMoveData self=(EffectMoveData)checkSelf(l);
			UnityEngine.Vector3 v;
			checkType(l,2,out v);
			// The setter replaces all three components at once; changing one axis needs a read,
			// edit and write back through these two functions.
			self.startPos=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_endPos(IntPtr l) {
		try {
			EffectMoveData self=(EffectMoveData)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.endPos);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_endPos(IntPtr l) {
		try {
			EffectMoveData self=(EffectMoveData)checkSelf(l);
			UnityEngine.Vector3 v;
			checkType(l,2,out v);
			// endPos is assigned independently of startPos; the binding checks no relation between
			// them.
			self.endPos=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_speed(IntPtr l) {
		try {
			EffectMoveData self=(EffectMoveData)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.speed);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_speed(IntPtr l) {
		try {
			EffectMoveData self=(EffectMoveData)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			// speed and rate are Singles; Lua numbers are converted to float, so for example 0.1
			// is stored as the nearest float rather than exactly.
			self.speed=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_rate(IntPtr l) {
		try {
			EffectMoveData self=(EffectMoveData)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.rate);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_rate(IntPtr l) {
		try {
			EffectMoveData self=(EffectMoveData)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			self.rate=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_minHeight(IntPtr l) {
		try {
			EffectMoveData self=(EffectMoveData)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.minHeight);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_minHeight(IntPtr l) {
		try {
			EffectMoveData self=(EffectMoveData)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			// minHeight and maxHeight are set by separate calls with no comparison between them,
			// so they can be written in either order.
			self.minHeight=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_maxHeight(IntPtr l) {
		try {
			EffectMoveData self=(EffectMoveData)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.maxHeight);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_maxHeight(IntPtr l) {
		try {
			EffectMoveData self=(EffectMoveData)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			self.maxHeight=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_delay(IntPtr l) {
		try {
			EffectMoveData self=(EffectMoveData)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.delay);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_delay(IntPtr l) {
		try {
			EffectMoveData self=(EffectMoveData)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			// delay is stored as given from index 2; the binding adds no range check.
			self.delay=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_random(IntPtr l) {
		try {
			EffectMoveData self=(EffectMoveData)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.random);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_random(IntPtr l) {
		try {
			EffectMoveData self=(EffectMoveData)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			self.random=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_direction(IntPtr l) {
		try {
			EffectMoveData self=(EffectMoveData)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.direction);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_direction(IntPtr l) {
		try {
			EffectMoveData self=(EffectMoveData)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			// direction is an Int32; the Lua number is converted by checkType and stored without
			// being interpreted.
			self.direction=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_path(IntPtr l) {
		try {
			EffectMoveData self=(EffectMoveData)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.path);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_path(IntPtr l) {
		try {
			EffectMoveData self=(EffectMoveData)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			// path is also an Int32 stored as converted, with no check against any set of values.
			self.path=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_targetUid(IntPtr l) {
		try {
			EffectMoveData self=(EffectMoveData)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.targetUid);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_targetUid(IntPtr l) {
		try {
			EffectMoveData self=(EffectMoveData)checkSelf(l);
			System.UInt32 v;
			// targetUid is a UInt32, so the Lua value must convert to an unsigned 32-bit integer,
			// range 0 to 4294967295.
			checkType(l,2,out v);
			self.targetUid=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_posType(IntPtr l) {
		try {
			EffectMoveData self=(EffectMoveData)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.posType);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_posType(IntPtr l) {
		try {
			EffectMoveData self=(EffectMoveData)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			// posType, like direction and path, is a plain Int32 field.
			self.posType=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_isLookAt(IntPtr l) {
		try {
			EffectMoveData self=(EffectMoveData)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.isLookAt);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_isLookAt(IntPtr l) {
		try {
			EffectMoveData self=(EffectMoveData)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			// isLookAt is read as a Boolean from index 2 and assigned directly.
			self.isLookAt=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"EffectMoveData");
		// reset has no _s suffix, so addMember registers it as an instance method called on an
		// EffectMoveData object.
		addMember(l,reset);
		// Each true marks an instance property; the names given here are the keys Lua scripts use,
		// matching the C# field names.
		addMember(l,"startPos",get_startPos,set_startPos,true);
		addMember(l,"endPos",get_endPos,set_endPos,true);
		addMember(l,"speed",get_speed,set_speed,true);
		addMember(l,"rate",get_rate,set_rate,true);
		addMember(l,"minHeight",get_minHeight,set_minHeight,true);
		addMember(l,"maxHeight",get_maxHeight,set_maxHeight,true);
		addMember(l,"delay",get_delay,set_delay,true);
		addMember(l,"random",get_random,set_random,true);
		addMember(l,"direction",get_direction,set_direction,true);
		addMember(l,"path",get_path,set_path,true);
		addMember(l,"targetUid",get_targetUid,set_targetUid,true);
		addMember(l,"posType",get_posType,set_posType,true);
		addMember(l,"isLookAt",get_isLookAt,set_isLookAt,true);
		// Passing constructor lets Lua call EffectMoveData() for a new object; no parent type is
		// given.
		createTypeMetatable(l,constructor, typeof(EffectMoveData));
	}
}
