using System;
using System.Linq;
using SLua;

/// <summary>
/// An instance of a Lua class of the main state: a table whose lookups fall back to the class.
/// </summary>
public class LuaTableProxy
{
    private LuaTable chunk;

    public LuaTableProxy(string className)
    {
        using var luaClass = LuaState.main[className] as LuaTable;
        if (luaClass == null)
            throw new Exception("Lua class not found: " + className);
        using var create = (LuaFunction)LuaState.main.doString("return function(c) return setmetatable({}, {__index = c}) end");
        chunk = (LuaTable)create.call(luaClass);
    }

    // A method that the class lacks is skipped; the first result of the call is returned.
    public object CallMethod(string name, params object[] args)
    {
        using (var method = chunk[name] as LuaFunction)
        {
            if (method == null)
                return null;
            return method.call(new object[] { chunk }.Concat(args).ToArray());
        }
    }

    public LuaTable GetChunk()
    {
        return chunk;
    }
}
