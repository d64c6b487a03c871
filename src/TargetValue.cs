using System;
using System.Globalization;
using System.Reflection;
using SLua;
using UnityEngine;

/// <summary>
/// Sets a public property or field of a component by name, as CMonUIManager.setValue is asked
/// from Lua (for example UILabel "text", or "fontSize" with a Lua number).
/// </summary>
public static class TargetValue
{
    // comName is the component's type name, used in the error message.
    public static void setValue(Component com, string comName, string propName, object value)
    {
        Type type = com.GetType();
        PropertyInfo prop = type.GetProperty(propName, BindingFlags.Public | BindingFlags.Instance);
        if (prop != null && prop.CanWrite)
        {
            prop.SetValue(com, ToType(value, prop.PropertyType), null);
            return;
        }
        FieldInfo field = type.GetField(propName, BindingFlags.Public | BindingFlags.Instance);
        if (field != null)
        {
            field.SetValue(com, ToType(value, field.FieldType));
            return;
        }
        DB.LogError("TargetValue: " + comName + " has no settable member " + propName);
    }

    // Lua numbers arrive as double or long: they are converted to the member's type; enums take a
    // number or a name; a colour, vector or quaternion arrives as a table of its fields ({r=..}, {x=..}).
    private static object ToType(object value, Type type)
    {
        if (value == null || type.IsInstanceOfType(value))
        {
            return value;
        }
        if (type.IsEnum)
        {
            string name = value as string;
            return name != null ? Enum.Parse(type, name, true) : Enum.ToObject(type, Convert.ToInt64(value));
        }
        if (value is LuaTable)
        {
            object v = Activator.CreateInstance(type);
            foreach (LuaTable.TablePair p in (LuaTable)value)
            {
                type.GetField((string)p.key).SetValue(v, Convert.ToSingle(p.value, CultureInfo.InvariantCulture));
            }
            return v;
        }
        return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
    }
}
