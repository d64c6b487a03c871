/*
 * Lets Lua scripts build and parse binary data with CNet.CByteBuffer. A constructor creates a
 * buffer, the write callbacks pass typed values into it, and the read callbacks return typed
 * values from it. Length and Position expose the buffer's size and cursor, and Position can also
 * be set from Lua. Each write callback converts its Lua argument to the exact C# type the buffer
 * method takes, such as Byte, Int16, Int32, Int64 or Single. Keeping the order and types of writes
 * consistent with later reads is left to the Lua caller.
 */
using System;
using SLua;
using UnityEngine.Scripting;
[Preserve]
public class Lua_CByteBuffer : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int constructor(IntPtr l) {
		try {
			// reg passes this callback to createTypeMetatable, so calling CByteBuffer() in Lua
			// runs it and returns true plus the new buffer.
			CNet.CByteBuffer o=new CNet.CByteBuffer();
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int Clear(IntPtr l) {
		try {
			CNet.CByteBuffer self=(CNet.CByteBuffer)checkSelf(l);
			self.Clear();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int ToArray(IntPtr l) {
		try {
			CNet.CByteBuffer self=(CNet.CByteBuffer)checkSelf(l);
			// The array from ToArray becomes the second return value, after the success flag.
			var ret=self.ToArray();
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int writeByte(IntPtr l) {
		try {
			CNet.CByteBuffer self=(CNet.CByteBuffer)checkSelf(l);
			System.Byte a1;
			// The out type decides how the Lua argument is converted. writeByte, writeShort,
			// writeInt and writeLong differ only in this type and in the buffer method they call.
			checkType(l,2,out a1);
			self.writeByte(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int writeShort(IntPtr l) {
		try {
			CNet.CByteBuffer self=(CNet.CByteBuffer)checkSelf(l);
			System.Int16 a1;
			checkType(l,2,out a1);
			self.writeShort(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int writeInt(IntPtr l) {
		try {
			CNet.CByteBuffer self=(CNet.CByteBuffer)checkSelf(l);
			System.Int32 a1;
			checkType(l,2,out a1);
			self.writeInt(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int writeLong(IntPtr l) {
		try {
			CNet.CByteBuffer self=(CNet.CByteBuffer)checkSelf(l);
			System.Int64 a1;
			checkType(l,2,out a1);
			self.writeLong(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int writeFloat(IntPtr l) {
		try {
			CNet.CByteBuffer self=(CNet.CByteBuffer)checkSelf(l);
			System.Single a1;
			checkType(l,2,out a1);
			// The Lua number is converted to Single before writeFloat receives it.
			self.writeFloat(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int writeString(IntPtr l) {
		try {
			CNet.CByteBuffer self=(CNet.CByteBuffer)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			self.writeString(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int writeBytes(IntPtr l) {
		try {
			CNet.CByteBuffer self=(CNet.CByteBuffer)checkSelf(l);
			System.Byte[] a1;
			// A byte array is read from slot 2 and passed whole to writeBytes.
			checkType(l,2,out a1);
			self.writeBytes(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int readByte(IntPtr l) {
		try {
			CNet.CByteBuffer self=(CNet.CByteBuffer)checkSelf(l);
			// No argument is read. The value comes from the buffer, and the callback returns the
			// flag plus that value, as the other read callbacks do.
			var ret=self.readByte();
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int readShort(IntPtr l) {
		try {
			CNet.CByteBuffer self=(CNet.CByteBuffer)checkSelf(l);
			var ret=self.readShort();
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int readInt(IntPtr l) {
		try {
			CNet.CByteBuffer self=(CNet.CByteBuffer)checkSelf(l);
			var ret=self.readInt();
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int readLong(IntPtr l) {
		try {
			CNet.CByteBuffer self=(CNet.CByteBuffer)checkSelf(l);
			var ret=self.readLong();
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int readFloat(IntPtr l) {
		try {
			CNet.CByteBuffer self=(CNet.CByteBuffer)checkSelf(l);
			var ret=self.readFloat();
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int readString(IntPtr l) {
		try {
			CNet.CByteBuffer self=(CNet.CByteBuffer)checkSelf(l);
			var ret=self.readString();
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int readBytes(IntPtr l) {
		try {
			CNet.CByteBuffer self=(CNet.CByteBuffer)checkSelf(l);
			System.Int32 a1;
			// Slot 2 supplies the count handed to readBytes, and the returned array is pushed as
			// the second result.
			checkType(l,2,out a1);
			var ret=self.readBytes(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_Length(IntPtr l) {
		try {
			CNet.CByteBuffer self=(CNet.CByteBuffer)checkSelf(l);
			pushValue(l,true);
			// Length is only read here, and reg binds no setter for it.
			pushValue(l,self.Length);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_Position(IntPtr l) {
		try {
			CNet.CByteBuffer self=(CNet.CByteBuffer)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.Position);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_Position(IntPtr l) {
		try {
			CNet.CByteBuffer self=(CNet.CByteBuffer)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			// The Int32 from slot 2 is assigned to Position, and this callback performs no bounds
			// check of its own.
			self.Position=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"CByteBuffer");
		addMember(l,Clear);
		addMember(l,ToArray);
		addMember(l,writeByte);
		addMember(l,writeShort);
		addMember(l,writeInt);
		addMember(l,writeLong);
		addMember(l,writeFloat);
		addMember(l,writeString);
		addMember(l,writeBytes);
		addMember(l,readByte);
		addMember(l,readShort);
		addMember(l,readInt);
		addMember(l,readLong);
		addMember(l,readFloat);
		addMember(l,readString);
		addMember(l,readBytes);
		// Length gets a null setter, so it is read-only from Lua. The true flag makes both
		// properties instance members.
		addMember(l,"Length",get_Length,null,true);
		addMember(l,"Position",get_Position,set_Position,true);
		// Unlike the MonoBehaviour-based types, the buffer is registered with a constructor and no
		// parent type.
		createTypeMetatable(l,constructor, typeof(CNet.CByteBuffer));
	}
}
