/*
 * Defines the data objects handed to the SDK (an order's payment parameters and a player's role
 * details), a callback class whose virtual handlers only log what they receive, and the base SDK
 * facade. Callers reach the facade through the static Instance property. It returns the Android
 * singleton when running on Android and the default singleton everywhere else. Every virtual
 * method of the base class is a no-op or returns 0 or an empty string, so code built on it gets
 * neutral results unless a subclass does more.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

//SDK回调接口
public class J8SdkCallBack
{
    //登录结果回调
    public virtual void loginCallback(int result, string token, bool isGuest)
    {
        //result=2 表示登录成功,此时token有效
        //result>2 表示登录失败,此时token无效
        Debug.LogFormat("LoginCallback result={0}, token={1}, isGuest={2}", result, token, isGuest);
    }

    //登出结果回调
    public virtual void logoutCallback(int result)
    {
        // Like the other handlers in this class, it only writes the result to the Unity log; a
        // subclass overrides it to act on the value.
        Debug.LogFormat("LogoutCallback result={0}", result);
    }
    //记录成功回调
    public virtual void completeCreateRoleCallback(int result)
    {
        Debug.LogFormat("CreateRoleCallback result={0}", result);
    }
    //充值回调
    public virtual void payCallback(int result)
    {
        Debug.LogFormat("PayCallback result={0}", result);
    }
}

//SDK接口参数
public class J8Params
{
    public string serverId;             //角色所属服务器ID    
    public string serverName;           //角色所属服务器名
    public string itemName;             //商品名
    public int itemNum;                 //商品数量
    /// <summary>
    /// Amounts are in fen, so an item costing 6.00 yuan is passed as 600.
    /// </summary>
    public int itemPrice;               //商品价格(单位:分)
    public string orderNum;             //订单号
    public string notifyUrl;            //游戏服务器支付通知地址 
    public string serverExData;         //服务器扩展数据
    public string roleId;               //角色ID  
    // The fields the Lua binding (Lua_J8Params) reads and writes besides the ones above.
    public string productId, productName, productDesc, roleName, vip, guild, orderID, extension;
    /// <summary>
    /// New sets none of these, nor balance below; they keep their defaults (0 for numbers, null for
    /// strings) unless assigned directly.
    /// </summary>
    public int price, ratio, getNum, coinNum, roleLevel;
    public long balance;

    /// <summary>
    /// Copies the nine arguments into a new object, matching the first nine fields in order; it
    /// does no checking, so null or zero values pass through unchanged.
    /// </summary>
    public static J8Params New(string serverId, string serverName, string itemName, int itemNum, int itemPrice, string orderNum, string notifyUrl, string serverExData, string roleId)
    {
        J8Params instance = new J8Params();
        instance.serverId = serverId;
        instance.serverName = serverName;
        instance.itemName = itemName;
        instance.itemNum = itemNum;
        instance.itemPrice = itemPrice;
        instance.orderNum = orderNum;
        instance.notifyUrl = notifyUrl;
        instance.serverExData = serverExData;
        instance.roleId = roleId;
        return instance;
    }
}

//玩家角色信息
public class J8ExtraGameData
{
    public string serverId;            //玩家角色所属服务器ID 
    public string serverName;          //玩家角色所属服务器名称
    public string roleId;              //玩家角色ID
    public string roleName;            //玩家角色名称
    public int level;                  //玩家角色等级
    /// <summary>
    /// Held as an int here, whereas J8Params.balance is a long.
    /// </summary>
    public int balance;                //玩家余额
    public string partyName;           //公会名称

    /// <summary>
    /// Fills all seven fields from its arguments without validation.
    /// </summary>
    public static J8ExtraGameData New(string serverId, string serverName, string roleId, string roleName, int level, int balance, string partyName)
    {
        J8ExtraGameData instance = new J8ExtraGameData();
        instance.serverId = serverId;
        instance.serverName = serverName;
        instance.roleId = roleId;
        instance.roleName = roleName;
        instance.level = level;
        instance.balance = balance;
        instance.partyName = partyName;
        return instance;
    }
}

public class J8SDKInterface
{
    public static J8SDKInterface Instance
    {
        get
        {
            // The platform is checked on every read, and each branch returns that subclass's
            // cached object, so repeated reads on one platform yield the same instance; the Unity
            // editor and non-Android builds take the default branch.
            if (Application.platform == RuntimePlatform.Android)
            {
                return J8SDKInterfaceAndroid.Instance;
            }
            else
            {
                return J8SDKInterfaceDefault.Instance;
            }
        }
    }

    /// <summary>
    /// Base default is 0; the Android and default subclasses override this and also return 0.
    /// </summary>
    public virtual int GetPlatformID()
    {
        return 0;
    }

    public virtual string GetChannelID()
    {
        return "";
    }

    public virtual void Init()
    {
    }

    public virtual void Login()
    {
    }

    public virtual void Logout()
    {
    }

    public virtual void CreateRole(J8ExtraGameData roleData)
    {

    }

    public virtual void UpdatePlayerInfo(J8ExtraGameData roleData)
    {

    }
    public virtual void UpdateLevel(J8ExtraGameData roleData)
    {

    }

    public virtual void Pay(J8Params payData)
    {

    }

    public virtual void QuitApplication()
    {
    }
    public virtual int GetSDKPlatformType()
    {
        return 0;
    }
}
