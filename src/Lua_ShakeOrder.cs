/*
 * Exposes ShakeOrder to Lua through SLua: reg builds a type table, attaches reset and one
 * getter/setter pair per field, and installs a metatable whose constructor creates instances.
 * Every callback pushes true as a status flag before any result and returns the number of values
 * pushed. Exceptions are caught and passed to error so they reach Lua as script errors rather than
 * unwinding through native code. Getters push the field after the flag; setters read the new value
 * from stack slot 2, since slot 1 holds self.
 */
#pragma warning disable 414
using System;
using SLua;
using UnityEngine.Scripting;
/// <summary>
/// Preserve stops Unity's code stripping from removing this class and its callbacks, which are
/// reached through delegates handed to Lua in reg rather than by direct C# calls.
/// </summary>
[Preserve]
public class Lua_ShakeOrder : LuaObject {
	public Lua_ShakeOrder() {}
	/// <summary>
	/// MonoPInvokeCallback is needed under ahead-of-time compilation such as IL2CPP, where a
	/// managed method given to native code as a callback must carry this attribute.
	/// </summary>
	[Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			// Runs when a Lua script calls the ShakeOrder type, which is wired to this method by
			// createTypeMetatable in reg.
			ShakeOrder o=new ShakeOrder();
			pushValue(l,true);
			pushValue(l,o);
			// The count is 2 because both the true flag and the new object are on the stack.
			return 2;
		}
		catch(Exception e) {
			// error turns the exception into a Lua error, and its return value is the result count
			// handed back to the interpreter.
			return error(l,e);
		}
	}
	[Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int reset(IntPtr l) {
		try {
			// checkSelf reads the receiver from slot 1; a missing or wrong receiver throws and
			// ends in the catch below.
			ShakeOrder self=(ShakeOrder)checkSelf(l);
			// Any result of reset is not passed back; Lua sees only the status flag.
			self.reset();
			pushValue(l,true);
			// Only the status flag was pushed, so the count is 1.
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_isShake(IntPtr l) {
		try {
			ShakeOrder self=(ShakeOrder)checkSelf(l);
			pushValue(l,true);
			// The flag goes first, so Lua gets the status and then the value, which is why this
			// returns 2.
			pushValue(l,self.isShake);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_isShake(IntPtr l) {
		try {
			ShakeOrder self=(ShakeOrder)checkSelf(l);
			bool v;
			// The out variable's type picks the checkType overload. A Lua value of the wrong type
			// throws here, before the assignment, so the field keeps its old value.
			checkType(l,2,out v);
			self.isShake=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_shakeTimes(IntPtr l) {
		try {
			ShakeOrder self=(ShakeOrder)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.shakeTimes);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_shakeTimes(IntPtr l) {
		try {
			ShakeOrder self=(ShakeOrder)checkSelf(l);
			float v;
			// shakeTimes is a float, so a Lua number such as 0.5 is stored as 0.5f.
			checkType(l,2,out v);
			self.shakeTimes=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_shakeX(IntPtr l) {
		try {
			ShakeOrder self=(ShakeOrder)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.shakeX);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_shakeX(IntPtr l) {
		try {
			ShakeOrder self=(ShakeOrder)checkSelf(l);
			float v;
			checkType(l,2,out v);
			self.shakeX=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_shakeXTimes(IntPtr l) {
		try {
			ShakeOrder self=(ShakeOrder)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.shakeXTimes);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_shakeXTimes(IntPtr l) {
		try {
			ShakeOrder self=(ShakeOrder)checkSelf(l);
			int v;
			// Unlike shakeX, shakeXTimes uses the int overload. If the field's type changes, the
			// type of v must change with it or the assignment will not compile.
			checkType(l,2,out v);
			self.shakeXTimes=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_shakeXLife(IntPtr l) {
		try {
			ShakeOrder self=(ShakeOrder)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.shakeXLife);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_shakeXLife(IntPtr l) {
		try {
			ShakeOrder self=(ShakeOrder)checkSelf(l);
			int v;
			checkType(l,2,out v);
			// shakeXLife is also an int and follows the same read-then-assign order as the other
			// setters.
			self.shakeXLife=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_shakeY(IntPtr l) {
		try {
			ShakeOrder self=(ShakeOrder)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.shakeY);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_shakeY(IntPtr l) {
		try {
			ShakeOrder self=(ShakeOrder)checkSelf(l);
			float v;
			checkType(l,2,out v);
			// shakeY is read as a float, like shakeX and shakeZ; the per-axis counts and lives are
			// ints.
			self.shakeY=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_shakeYTimes(IntPtr l) {
		try {
			ShakeOrder self=(ShakeOrder)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.shakeYTimes);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_shakeYTimes(IntPtr l) {
		try {
			ShakeOrder self=(ShakeOrder)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.shakeYTimes=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_shakeYLife(IntPtr l) {
		try {
			ShakeOrder self=(ShakeOrder)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.shakeYLife);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_shakeYLife(IntPtr l) {
		try {
			ShakeOrder self=(ShakeOrder)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.shakeYLife=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_shakeZ(IntPtr l) {
		try {
			ShakeOrder self=(ShakeOrder)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.shakeZ);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_shakeZ(IntPtr l) {
		try {
			ShakeOrder self=(ShakeOrder)checkSelf(l);
			float v;
			checkType(l,2,out v);
			self.shakeZ=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_shakeZTimes(IntPtr l) {
		try {
			ShakeOrder self=(ShakeOrder)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.shakeZTimes);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_shakeZTimes(IntPtr l) {
		try {
			ShakeOrder self=(ShakeOrder)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.shakeZTimes=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_shakeZLife(IntPtr l) {
		try {
			ShakeOrder self=(ShakeOrder)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.shakeZLife);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_shakeZLife(IntPtr l) {
		try {
			ShakeOrder self=(ShakeOrder)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.shakeZLife=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_directionX(IntPtr l) {
		try {
			ShakeOrder self=(ShakeOrder)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.directionX);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_directionX(IntPtr l) {
		try {
			ShakeOrder self=(ShakeOrder)checkSelf(l);
			int v;
			checkType(l,2,out v);
			// The three direction fields are stored as ints, not floats.
			self.directionX=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_directionY(IntPtr l) {
		try {
			ShakeOrder self=(ShakeOrder)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.directionY);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_directionY(IntPtr l) {
		try {
			ShakeOrder self=(ShakeOrder)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.directionY=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_directionZ(IntPtr l) {
		try {
			ShakeOrder self=(ShakeOrder)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.directionZ);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_directionZ(IntPtr l) {
		try {
			ShakeOrder self=(ShakeOrder)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.directionZ=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_delay(IntPtr l) {
		try {
			ShakeOrder self=(ShakeOrder)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.delay);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_delay(IntPtr l) {
		try {
			ShakeOrder self=(ShakeOrder)checkSelf(l);
			float v;
			checkType(l,2,out v);
			// delay is a float, read the same way as shakeTimes.
			self.delay=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[Preserve]
	static public void reg(IntPtr l) {
		// Opens the Lua table under the name ShakeOrder; Lua scripts reach the class by this exact
		// string.
		getTypeTable(l,"ShakeOrder");
		// reset is added as a method under its delegate's name, with no getter/setter pair.
		addMember(l,reset);
		// The string is the Lua-side property name, paired with its getter and setter; the final
		// true marks it as an instance member read through self.
		addMember(l,"isShake",get_isShake,set_isShake,true);
		addMember(l,"shakeTimes",get_shakeTimes,set_shakeTimes,true);
		addMember(l,"shakeX",get_shakeX,set_shakeX,true);
		addMember(l,"shakeXTimes",get_shakeXTimes,set_shakeXTimes,true);
		addMember(l,"shakeXLife",get_shakeXLife,set_shakeXLife,true);
		addMember(l,"shakeY",get_shakeY,set_shakeY,true);
		addMember(l,"shakeYTimes",get_shakeYTimes,set_shakeYTimes,true);
		addMember(l,"shakeYLife",get_shakeYLife,set_shakeYLife,true);
		addMember(l,"shakeZ",get_shakeZ,set_shakeZ,true);
		addMember(l,"shakeZTimes",get_shakeZTimes,set_shakeZTimes,true);
		addMember(l,"shakeZLife",get_shakeZLife,set_shakeZLife,true);
		addMember(l,"directionX",get_directionX,set_directionX,true);
		addMember(l,"directionY",get_directionY,set_directionY,true);
		addMember(l,"directionZ",get_directionZ,set_directionZ,true);
		addMember(l,"delay",get_delay,set_delay,true);
		// Comes after every addMember call so the metatable is built from the complete member
		// table. It links the constructor callback and the C# type so Lua can create and recognise
		// ShakeOrder objects.
		createTypeMetatable(l,constructor, typeof(ShakeOrder));
	}
}
