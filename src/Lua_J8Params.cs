using System;

/// <summary>
/// Preserve keeps the stripping step from removing these members, since they are reached only
/// through registration and native callbacks, never by direct C# calls.
/// </summary>
[UnityEngine.Scripting.Preserve]
public class Lua_J8Params : SLua.LuaObject {
	/// <summary>
	/// Each function is entered from native Lua code through a delegate, so the MonoPInvokeCallback
	/// attribute is needed for ahead-of-time builds to emit a callable entry point.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int constructor(IntPtr l) {
		// No managed exception may cross back into native Lua; every catch turns the exception
		// into a Lua error through error(l,e) instead.
		try {
			// A fresh J8Params with default field values; scripts fill it in afterwards through
			// the setters.
			J8Params o=new J8Params();
			// The leading true is a status flag that precedes the real result, so a constructor or
			// getter returns 2: the flag and then the value.
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_productId(IntPtr l) {
		try {
			// checkSelf reads the instance from stack slot 1, so a call made without the object
			// (for example with "." instead of ":" in Lua) fails there and ends in the catch.
			J8Params self=(J8Params)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.productId);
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
			// The new value is read from stack slot 2; a missing or mistyped argument fails in
			// checkType, before the field is touched, so the field is never partly written.
			checkType(l,2,out v);
			self.productId=v;
			pushValue(l,true);
			// Setters push only the status flag and return 1, because a setter has no value to
			// hand back.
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
			// price is an int, so a fractional Lua number passed here is not kept as a fraction in
			// this field.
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
			// ratio is an int as well; whatever rate it holds cannot carry a fractional part.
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
			// vip is read as a string, unlike roleLevel, so scripts must pass text here, not a
			// number.
			string v;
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
			// balance is the only long member; it takes values beyond the int range, while price,
			// ratio, getNum, coinNum and roleLevel are all limited to int.
			long v;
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
			checkType(l,2,out v);
			self.extension=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Builds the Lua type table: every field is registered as a named getter and setter pair, and
	/// the name given to Lua is the string argument, not the C# method name.
	/// </summary>
	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		// The type table must be opened before members are added and closed by createTypeMetatable
		// afterwards; adding a member outside that pair would not attach it to J8Params.
		getTypeTable(l,"J8Params");
		// The trailing true marks each member as an instance member, which is why the getters and
		// setters read the object through checkSelf.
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
		addMember(l,"balance",get_balance,set_balance,true);
		addMember(l,"orderID",get_orderID,set_orderID,true);
		addMember(l,"extension",get_extension,set_extension,true);
		// Registering the constructor here is what lets Lua create a J8Params; adding a field
		// means writing its getter and setter above and one more addMember line before this call.
		createTypeMetatable(l,constructor, typeof(J8Params));
	}
}
