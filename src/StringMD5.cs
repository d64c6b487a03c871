/*
 * Returns the MD5 hash of a string's UTF-8 bytes as 32 lowercase hexadecimal characters, callable
 * from Lua.
 */
using System;
using System.Security.Cryptography;
using System.Text;

[SLua.CustomLuaClass]
public class StringMD5 : UnityEngine.MonoBehaviour
{
    public static string strToMD5(string str)
    {
        byte[] fromData = System.Text.Encoding.GetEncoding("utf-8").GetBytes(str); 
        System.Security.Cryptography.MD5 md5 = new System.Security.Cryptography.MD5CryptoServiceProvider();
        byte[] targetData = md5.ComputeHash(fromData);
        string byte2String = "";
 
        for (int i = 0; i < targetData.Length; i++)
        {
            // "x2" gives two lowercase hex digits per byte with zero padding, so ToLower changes
            // nothing more.
            byte2String += targetData[i].ToString("x2");
        }
        return byte2String.ToLower();
    }
}
