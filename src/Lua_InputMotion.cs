/*
 * Exposes the static input queries and fields of InputMotion to Lua through SLua. Each wrapper
 * follows the same protocol: it pushes true, then any result, and returns how many values it
 * pushed. If an exception is thrown, the wrapper hands it to error instead of returning normally.
 * Arguments are read from the Lua stack with checkType before InputMotion is called. reg is the
 * single entry point: it registers every wrapper in the "InputMotion" type table, then builds the
 * metatable. The wrappers therefore only run after reg has executed on that Lua state.
 */
using SLua;
using System;
using Object = UnityEngine.Object;

/// <summary>
/// Preserve keeps Unity's code stripping from removing these members. They are reached only through
/// delegates handed to Lua, not through direct C# calls.
/// </summary>
[UnityEngine.Scripting.Preserve]
public class Lua_InputMotion : LuaObject
{
	/// <summary>
	/// MonoPInvokeCallback marks the method as a native-callable delegate target, which
	/// ahead-of-time compiled builds need in order to call back from Lua. Every wrapper below
	/// carries the same two attributes for the same reasons.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int constructor(IntPtr l)
	{
		try {
			// Creates a plain InputMotion instance, even though every member registered in reg
			// reads or writes InputMotion statically.
			InputMotion o=new InputMotion();
			// The leading true is the success flag the SLua side expects before the real return
			// value. That is why successful calls return 2 rather than 1.
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			// The exception goes to Lua through error instead of crossing the native callback
			// boundary. Its return value is passed straight back as the count of results.
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int TouchDeltaUpDown_s(IntPtr l)
	{
		try {
				System.Single o;
				// Takes no Lua arguments and returns a single float, so the stack ends up as true
				// followed by that number.
				o=InputMotion.TouchDeltaUpDown();
				pushValue(l,true);
				pushValue(l,o);
				return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int TouchDeltaLeftRight_s(IntPtr l)
	{
		try {
				System.Single o;
				o=InputMotion.TouchDeltaLeftRight();
				pushValue(l,true);
				pushValue(l,o);
				return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int TouchInput_s(IntPtr l)
	{
		try {
				System.Boolean o;
				o=InputMotion.TouchInput();
				pushValue(l,true);
				pushValue(l,o);
				return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int DeviceInputDoubleDown_s(IntPtr l)
	{
		try{
				System.Int32 a1;
				// Takes the first Lua argument as an Int32. Static functions are called with dot
				// syntax, so the argument sits at index 1. If the conversion throws, the catch
				// below reports it.
				checkType(l,1,out a1);
				// Example: the Lua call InputMotion.DeviceInputDoubleDown(0) sets a1 to 0, and the
				// stack then holds true and the boolean result, giving a count of 2.
				System.Boolean o = InputMotion.DeviceInputDoubleDown(a1);
				pushValue(l, true);
				pushValue(l, o);
				return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int TouchInputDoubleDown_s(IntPtr l)
	{
		try {
				System.Boolean o;
				o=InputMotion.TouchInputDoubleDown();
				pushValue(l,true);
				pushValue(l,o);
				return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int TouchInputDown_s(IntPtr l)
	{
		try {
				System.Boolean o;
				o=InputMotion.TouchInputDown();
				pushValue(l,true);
				pushValue(l,o);
				return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int DeviceInputUp_s(IntPtr l)
	{
		try{
				System.Int32 a1;
				checkType(l,1,out a1);
				// Same pattern as DeviceInputDoubleDown_s: an int argument at index 1 and a
				// boolean result.
				System.Boolean o = InputMotion.DeviceInputUp(a1);
				pushValue(l, true);
				pushValue(l, o);
				return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int DeviceInputDown_s(IntPtr l)
	{
		try{
				System.Int32 a1;
				checkType(l,1,out a1);
				System.Boolean o = InputMotion.DeviceInputDown(a1);
				pushValue(l, true);
				pushValue(l, o);
				return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int DeviceDeltaPosition_s(IntPtr l)
	{
		try {
				UnityEngine.Vector3 o;
				// Returns a Vector3, which pushValue converts to its Lua representation after the
				// true flag.
				o=InputMotion.DeviceDeltaPosition();
				pushValue(l,true);
				pushValue(l,o);
				return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int GetMovDelta_s(IntPtr l)
	{
		try {
				System.Single o;
				o=InputMotion.GetMovDelta();
				pushValue(l,true);
				pushValue(l,o);
				return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_deadZoom(IntPtr l)
	{
		try {
			pushValue(l,true);
			// Getters read the static field fresh on each access, so Lua sees the value as it is
			// at call time, not a copy taken at registration.
			pushValue(l,InputMotion.deadZoom);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_deadZoom(IntPtr l)
	{
		try {
			System.Single v;
			// The new value is read from index 2 because index 1 holds the receiver of the
			// assignment. Example: InputMotion.deadZoom = 0.5 in Lua stores 0.5 here.
			checkType(l,2,out v);
			InputMotion.deadZoom=v;
			pushValue(l,true);
			// A setter produces no value, so only the success flag is pushed and the count is 1.
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_pos_screenTouch(IntPtr l)
	{
		try {
			pushValue(l,true);
			pushValue(l,InputMotion.pos_screenTouch);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_pos_screenTouch(IntPtr l)
	{
		try {
			UnityEngine.Vector2 v;
			checkType(l,2,out v);
			// The Vector2 read from index 2 is written straight into the static field.
			InputMotion.pos_screenTouch=(UnityEngine.Vector2)v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_touchDeltaZoom(IntPtr l)
	{
		try {
			pushValue(l,true);
			pushValue(l,InputMotion.touchDeltaZoom);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_touchDeltaZoom(IntPtr l)
	{
		try {
			System.Single v;
			checkType(l,2,out v);
			InputMotion.touchDeltaZoom=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_MoveDelta_touch(IntPtr l)
	{
		try {
			pushValue(l,true);
			// MoveDelta_touch and the getters that follow are read-only from Lua, because reg
			// registers them with a null setter.
			pushValue(l, InputMotion.MoveDelta_touch);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_TouchDownPosition(IntPtr l)
	{
		try {
			pushValue(l,true);
			pushValue(l,InputMotion.TouchDownPosition);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_TouchPosition0(IntPtr l)
	{
		try {
			pushValue(l,true);
			pushValue(l,InputMotion.TouchPosition0);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_DevicePosition(IntPtr l)
	{
		try {
			pushValue(l,true);
			pushValue(l,InputMotion.DevicePosition);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_DeviceInputPosition(IntPtr l)
	{
		try {
			pushValue(l,true);
			pushValue(l,InputMotion.DeviceInputPosition);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_DeviceGetAxisVertical(IntPtr l)
	{
		try {
			pushValue(l,true);
			pushValue(l,InputMotion.DeviceGetAxisVertical);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_DeviceGetAxisHorizontal(IntPtr l)
	{
		try {
			pushValue(l,true);
			pushValue(l,InputMotion.DeviceGetAxisHorizontal);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_DeviceKeyInputUp(IntPtr l)
	{
		try {
			pushValue(l,true);
			pushValue(l,InputMotion.DeviceKeyInputUp);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_DeviceKeyInputDown(IntPtr l)
	{
		try {
			pushValue(l,true);
			pushValue(l,InputMotion.DeviceKeyInputDown);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_DeviceKeyInputLeft(IntPtr l)
	{
		try {
			pushValue(l,true);
			pushValue(l,InputMotion.DeviceKeyInputLeft);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_DeviceKeyInputRight(IntPtr l)
	{
		try {
			pushValue(l,true);
			pushValue(l,InputMotion.DeviceKeyInputRight);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// reg must run before Lua code touches InputMotion, since it fills the type table that every
	/// wrapper is reached through.
	/// </summary>
	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		// Opens the type table under the Lua name "InputMotion". The addMember calls that follow
		// fill this table until createTypeMetatable finishes it.
		getTypeTable(l,"InputMotion");
    // This overload takes only the function and derives the Lua name from the method name. The _s
    // suffix marks each of these methods as static.
    addMember(l,TouchDeltaUpDown_s);
    addMember(l,TouchDeltaLeftRight_s);
    addMember(l,TouchInput_s);
    addMember(l,DeviceInputDoubleDown_s);
    addMember(l,TouchInputDoubleDown_s);
    addMember(l,TouchInputDown_s);
    addMember(l,DeviceInputUp_s);
    addMember(l,DeviceInputDown_s);
    addMember(l,DeviceDeltaPosition_s);
    addMember(l,GetMovDelta_s);
		// Only deadZoom, pos_screenTouch and touchDeltaZoom get a setter. Every other property
		// passes null and cannot be assigned from Lua.
		addMember(l,"deadZoom",get_deadZoom,set_deadZoom,false);
		addMember(l,"pos_screenTouch",get_pos_screenTouch,set_pos_screenTouch,false);
		addMember(l,"touchDeltaZoom",get_touchDeltaZoom,set_touchDeltaZoom,false);
		addMember(l,"MoveDelta_touch",get_MoveDelta_touch,null,false);
		addMember(l,"TouchDownPosition",get_TouchDownPosition,null,false);
		addMember(l,"TouchPosition0",get_TouchPosition0,null,false);
		addMember(l,"DevicePosition",get_DevicePosition,null,false);
		addMember(l,"DeviceInputPosition",get_DeviceInputPosition,null,false);
		addMember(l,"DeviceGetAxisVertical",get_DeviceGetAxisVertical,null,false);
		addMember(l,"DeviceGetAxisHorizontal",get_DeviceGetAxisHorizontal,null,false);
		addMember(l,"DeviceKeyInputUp",get_DeviceKeyInputUp,null,false);
		addMember(l,"DeviceKeyInputDown",get_DeviceKeyInputDown,null,false);
		addMember(l,"DeviceKeyInputLeft",get_DeviceKeyInputLeft,null,false);
		addMember(l,"DeviceKeyInputRight",get_DeviceKeyInputRight,null,false);
		// Finishes the type table into a metatable tied to typeof(InputMotion). The constructor
		// above is supplied as the function Lua uses to create instances.
		createTypeMetatable(l,constructor, typeof(InputMotion));
	}
}
