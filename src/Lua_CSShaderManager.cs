/*
 * Exposes CSShaderManager to Lua through SLua, with three instance methods that resolve self from
 * the stack and a static GetInstance accessor. No constructor is registered, so Lua obtains the
 * object through GetInstance rather than creating one.
 */
using System;
using LuaInterface;
using SLua;
public class Lua_CSShaderManager : LuaObject {
	public Lua_CSShaderManager() {}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetUnitAlpahaShader(IntPtr l) {
		try {
			// The cast of the first stack argument throws if it is not a CSShaderManager, and
			// error(l,e) handles that.
			CSShaderManager self=(CSShaderManager)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.GetUnitAlpahaShader());
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetUnitTextureShader(IntPtr l) {
		try {
			CSShaderManager self=(CSShaderManager)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.GetUnitTextureShader());
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int InitShader(IntPtr l) {
		try {
			CSShaderManager self=(CSShaderManager)checkSelf(l);
			self.InitShader();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetInstance_s(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,CSShaderManager.GetInstance());
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"CSShaderManager");
		addMember(l,GetUnitAlpahaShader);
		addMember(l,GetUnitTextureShader);
		addMember(l,InitShader);
		addMember(l,GetInstance_s);
		// Passing null as the constructor leaves Lua with no way to construct the type directly.
		createTypeMetatable(l,null, typeof(CSShaderManager));
	}
}
