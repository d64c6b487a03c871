/*
 * Exposes the current player's id, nickname, level, gold, VIP level and guild name as static
 * read-only properties. Each getter calls a named Lua function through CLuaManager on every read,
 * so nothing is cached here and each read returns whatever the Lua side holds at that moment.
 */
using UnityEngine;

public class RoleData
{
	#region PlayerData
	
	// 玩家ID 
	public static string roleId
	{
		get{
			// If the Lua call returns null, calling ToString throws a NullReferenceException.
			return CLuaManager.getInstance().callFunctionByName("ava_myself.GetUid",null).ToString();
		}
	}
	
	// 玩家昵称
	public static string nickname
	{
		get{
			return CLuaManager.getInstance().callFunctionByName("ava_myself.GetName",null).ToString();
		}
	}
	
	// 玩家等级
	public static int level
	{
		get{
			return UtilObject.ToInt32(CLuaManager.getInstance().callFunctionByName("ava_myself.GetLevel",null));
		}
	}
	
	// 玩家拥有的金币数量
	public static int gold
	{
		get{
			// Unlike the other getters, this passes 1 as the argument to the Lua function instead
			// of null.
			return UtilObject.ToInt32(CLuaManager.getInstance().callFunctionByName("biz_money.getMoney", 1));
		}
	}
	
	//玩家VIP等级
	public static int vip
	{
		get{
			return UtilObject.ToInt32(CLuaManager.getInstance().callFunctionByName("ava_myself.GetVIP",null));
		}
		
	}
	
	//玩家帮派信息
	public static string factionName
	{
		get{
			return CLuaManager.getInstance().callFunctionByName("ava_myself.GetGuildName",null).ToString();
		}
	}	
	#endregion
}
