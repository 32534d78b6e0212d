/*
 * Registers CustomUnityEvent with SLua so Lua scripts can construct it and reach it through a
 * metatable based on UnityEvent.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_CustomUnityEvent : LuaObject {
	public Lua_CustomUnityEvent() {
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			// Lua receives two results: true first, then the new instance.
			pushValue(l, true);
			pushValue(l, new CustomUnityEvent());
			return 2;
		}
		catch(Exception e) {
			return error(l, e);
		}
	}
	public static void reg(IntPtr l) {
		getTypeTable(l,"CustomUnityEvent");
		// The UnityEvent base type is passed alongside the constructor.
		createTypeMetatable(l,constructor, typeof(CustomUnityEvent), typeof(UnityEngine.Events.UnityEvent));
	}
}
