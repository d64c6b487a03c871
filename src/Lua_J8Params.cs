/*
 * Lets Lua scripts create J8Params objects and read or write each of their seventeen fields
 * through SLua. Each callback uses the same stack protocol: it pushes true as a success flag, then
 * any result, and returns how many values it pushed. Any exception is caught and handed to error,
 * whose return value becomes the callback's result. Getters return 2 (the flag and the value),
 * setters return 1 (the flag only), and the constructor returns 2 (the flag and the new object).
 * reg ties everything together: it opens the J8Params type table, binds every field name to its
 * getter and setter, and then attaches the constructor through createTypeMetatable.
 */
using System;

/// <summary>
/// Preserve keeps Unity's managed code stripping from removing this class and its members, which
/// are reached through the Lua binding rather than by direct C# calls.
/// </summary>
[UnityEngine.Scripting.Preserve]
public class Lua_J8Params : SLua.LuaObject {
	/// <summary>
	/// MonoPInvokeCallback marks the method as a native callback matching the LuaCSFunction
	/// delegate, which AOT builds need before native code can call a static managed method.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int constructor(IntPtr l) {
		try {
			J8Params o=new J8Params();
			// The success flag goes on the stack before the object, so the Lua side receives
			// (true, object).
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			// Any exception thrown by the constructor becomes a Lua-side error here instead of
			// escaping into native code.
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_productId(IntPtr l) {
		try {
			// checkSelf reads the receiver at stack slot 1. If that value is not a J8Params, the
			// cast throws and the catch below reports it; if checkSelf returns null, the cast
			// succeeds and the field read throws NullReferenceException instead.
			J8Params self=(J8Params)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.productId);
			// Two values were pushed, the flag and productId, so the callback returns 2.
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_productId(IntPtr l) {
		try {
			J8Params self=(J8Params)checkSelf(l);
			string v;
			// The string overload of checkType reads slot 2. If it throws, the assignment below is
			// skipped, so the field keeps its old value.
			checkType(l,2,out v);
			self.productId=v;
			pushValue(l,true);
			// Only the flag is pushed, so the callback returns 1; the assigned value is not echoed
			// back to Lua.
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_productName(IntPtr l) {
		try {
			J8Params self=(J8Params)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.productName);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_productName(IntPtr l) {
		try {
			J8Params self=(J8Params)checkSelf(l);
			string v;
			checkType(l,2,out v);
			self.productName=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_productDesc(IntPtr l) {
		try {
			J8Params self=(J8Params)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.productDesc);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_productDesc(IntPtr l) {
		try {
			J8Params self=(J8Params)checkSelf(l);
			string v;
			checkType(l,2,out v);
			self.productDesc=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_price(IntPtr l) {
		try {
			J8Params self=(J8Params)checkSelf(l);
			pushValue(l,true);
			// price is an int field, so the getter pushes the int overload of pushValue.
			pushValue(l,self.price);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_price(IntPtr l) {
		try {
			J8Params self=(J8Params)checkSelf(l);
			int v;
			// Uses the int overload of checkType, so the Lua value is converted to a 32-bit int
			// before it is stored.
			checkType(l,2,out v);
			self.price=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_ratio(IntPtr l) {
		try {
			J8Params self=(J8Params)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.ratio);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_ratio(IntPtr l) {
		try {
			J8Params self=(J8Params)checkSelf(l);
			int v;
			// ratio is read as an int like price, so it holds whole numbers only.
			checkType(l,2,out v);
			self.ratio=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_getNum(IntPtr l) {
		try {
			J8Params self=(J8Params)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.getNum);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_getNum(IntPtr l) {
		try {
			J8Params self=(J8Params)checkSelf(l);
			int v;
			// getNum is stored as an int, like the other count fields.
			checkType(l,2,out v);
			self.getNum=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_coinNum(IntPtr l) {
		try {
			J8Params self=(J8Params)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.coinNum);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_coinNum(IntPtr l) {
		try {
			J8Params self=(J8Params)checkSelf(l);
			int v;
			// coinNum uses the same int conversion as getNum.
			checkType(l,2,out v);
			self.coinNum=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_serverId(IntPtr l) {
		try {
			J8Params self=(J8Params)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.serverId);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_serverId(IntPtr l) {
		try {
			J8Params self=(J8Params)checkSelf(l);
			string v;
			// serverId is read as a string, unlike the numeric fields above.
			checkType(l,2,out v);
			self.serverId=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_serverName(IntPtr l) {
		try {
			J8Params self=(J8Params)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.serverName);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_serverName(IntPtr l) {
		try {
			J8Params self=(J8Params)checkSelf(l);
			string v;
			checkType(l,2,out v);
			self.serverName=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_roleId(IntPtr l) {
		try {
			J8Params self=(J8Params)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.roleId);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_roleId(IntPtr l) {
		try {
			J8Params self=(J8Params)checkSelf(l);
			string v;
			// roleId is a string field, unlike the int roleLevel.
			checkType(l,2,out v);
			self.roleId=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_roleName(IntPtr l) {
		try {
			J8Params self=(J8Params)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.roleName);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_roleName(IntPtr l) {
		try {
			J8Params self=(J8Params)checkSelf(l);
			string v;
			checkType(l,2,out v);
			self.roleName=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_roleLevel(IntPtr l) {
		try {
			J8Params self=(J8Params)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.roleLevel);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_roleLevel(IntPtr l) {
		try {
			J8Params self=(J8Params)checkSelf(l);
			int v;
			// roleLevel is an int, read through the same overload as price.
			checkType(l,2,out v);
			self.roleLevel=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_vip(IntPtr l) {
		try {
			J8Params self=(J8Params)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.vip);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_vip(IntPtr l) {
		try {
			J8Params self=(J8Params)checkSelf(l);
			string v;
			// vip is read as a string here, not as a number.
			checkType(l,2,out v);
			self.vip=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_guild(IntPtr l) {
		try {
			J8Params self=(J8Params)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.guild);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_guild(IntPtr l) {
		try {
			J8Params self=(J8Params)checkSelf(l);
			string v;
			// guild is stored as a string.
			checkType(l,2,out v);
			self.guild=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_balance(IntPtr l) {
		try {
			J8Params self=(J8Params)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.balance);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_balance(IntPtr l) {
		try {
			J8Params self=(J8Params)checkSelf(l);
			long v;
			// balance is the only field read through the long overload of checkType, so it keeps
			// values beyond the 32-bit range that the int fields would reject or truncate.
			checkType(l,2,out v);
			self.balance=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_orderID(IntPtr l) {
		try {
			J8Params self=(J8Params)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.orderID);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_orderID(IntPtr l) {
		try {
			J8Params self=(J8Params)checkSelf(l);
			string v;
			// orderID is read as a string, so an identifier is stored exactly as Lua passes it.
			checkType(l,2,out v);
			self.orderID=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_extension(IntPtr l) {
		try {
			J8Params self=(J8Params)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.extension);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_extension(IntPtr l) {
		try {
			J8Params self=(J8Params)checkSelf(l);
			string v;
			// extension is read as a string like orderID.
			checkType(l,2,out v);
			self.extension=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		// "J8Params" is the name Lua code uses for this type. It is a literal, so renaming the C#
		// class leaves the Lua name unchanged.
		getTypeTable(l,"J8Params");
		// Each addMember pairs a Lua field name with its getter and setter. These names are string
		// literals, so renaming a C# field leaves the Lua name unchanged, and a name paired with
		// the wrong accessors would expose the wrong field. The trailing true is passed for all
		// seventeen members.
		addMember(l,"productId",get_productId,set_productId,true);
		addMember(l,"productName",get_productName,set_productName,true);
		addMember(l,"productDesc",get_productDesc,set_productDesc,true);
		addMember(l,"price",get_price,set_price,true);
		addMember(l,"ratio",get_ratio,set_ratio,true);
		addMember(l,"getNum",get_getNum,set_getNum,true);
		addMember(l,"coinNum",get_coinNum,set_coinNum,true);
		addMember(l,"serverId",get_serverId,set_serverId,true);
		addMember(l,"serverName",get_serverName,set_serverName,true);
		addMember(l,"roleId",get_roleId,set_roleId,true);
		addMember(l,"roleName",get_roleName,set_roleName,true);
		addMember(l,"roleLevel",get_roleLevel,set_roleLevel,true);
		addMember(l,"vip",get_vip,set_vip,true);
		addMember(l,"guild",get_guild,set_guild,true);
		// balance is registered like the others, so Lua reads and writes it through the long-based
		// getter and setter above.
		addMember(l,"balance",get_balance,set_balance,true);
		addMember(l,"orderID",get_orderID,set_orderID,true);
		addMember(l,"extension",get_extension,set_extension,true);
		// Runs after every addMember call on the table opened by getTypeTable. It passes
		// constructor and the J8Params CLR type so that Lua can create instances of this type.
		createTypeMetatable(l,constructor, typeof(J8Params));
	}
}
