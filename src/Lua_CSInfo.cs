/*
 * Exposes CSInfo to Lua scripts through SLua, with a constructor and getter/setter callbacks for
 * Location and Val1 through Val8, all registered into one type table by reg. Every callback pushes
 * true ahead of any result, so the Lua side receives a success flag first. Any exception is routed
 * to error(l,e) instead of escaping into the native Lua runtime. The accessors read and write
 * static members of CSInfo, so every Lua-created instance sees the same values.
 */
using System;
using LuaInterface;
using SLua;
public class Lua_CSInfo : LuaObject {
	public Lua_CSInfo() {}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,new CSInfo());
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Location(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,CSInfo.Location);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_Location(IntPtr l) {
		try {
			System.String v;
			// Stack index 2 holds the assigned value. The check runs before the assignment, so if
			// it throws, Location keeps its old value and the exception reaches error(l,e).
			checkType(l,2,out v);
			CSInfo.Location=v;
			pushValue(l,true);
			// Returns 1 because only the success flag is pushed; a setter yields no value.
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Val1(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,CSInfo.Val1);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_Val1(IntPtr l) {
		try {
			System.String v;
			checkType(l,2,out v);
			CSInfo.Val1=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Val2(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,CSInfo.Val2);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_Val2(IntPtr l) {
		try {
			System.String v;
			checkType(l,2,out v);
			CSInfo.Val2=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Val3(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,CSInfo.Val3);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_Val3(IntPtr l) {
		try {
			System.String v;
			checkType(l,2,out v);
			CSInfo.Val3=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Val4(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,CSInfo.Val4);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_Val4(IntPtr l) {
		try {
			System.String v;
			checkType(l,2,out v);
			CSInfo.Val4=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Val5(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,CSInfo.Val5);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_Val5(IntPtr l) {
		try {
			System.String v;
			checkType(l,2,out v);
			CSInfo.Val5=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Val6(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,CSInfo.Val6);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_Val6(IntPtr l) {
		try {
			System.String v;
			checkType(l,2,out v);
			CSInfo.Val6=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Val7(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,CSInfo.Val7);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_Val7(IntPtr l) {
		try {
			System.String v;
			checkType(l,2,out v);
			CSInfo.Val7=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Val8(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,CSInfo.Val8);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_Val8(IntPtr l) {
		try {
			System.String v;
			checkType(l,2,out v);
			CSInfo.Val8=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Order matters here. getTypeTable opens the "CSInfo" table, each addMember attaches a
	/// property with its getter and setter, and createTypeMetatable, called last, binds constructor
	/// and ties the table to typeof(CSInfo).
	/// </summary>
	static public void reg(IntPtr l) {
		getTypeTable(l,"CSInfo");
		// The name string is the key Lua code uses. The false flag registers the property as a
		// non-instance member, which matches accessors that only touch static fields.
		addMember(l,"Location",get_Location,set_Location,false);
		addMember(l,"Val1",get_Val1,set_Val1,false);
		addMember(l,"Val2",get_Val2,set_Val2,false);
		addMember(l,"Val3",get_Val3,set_Val3,false);
		addMember(l,"Val4",get_Val4,set_Val4,false);
		addMember(l,"Val5",get_Val5,set_Val5,false);
		addMember(l,"Val6",get_Val6,set_Val6,false);
		addMember(l,"Val7",get_Val7,set_Val7,false);
		addMember(l,"Val8",get_Val8,set_Val8,false);
		createTypeMetatable(l,constructor, typeof(CSInfo));
	}
}
