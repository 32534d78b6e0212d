// Small replacement for SLua, which no registry serves: only the members that the bindings,
// LuaTableProxy, the example and the tests call, doing the work in a real Lua 5.4 state through KeraLua.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using KeraLua;
using LuaInterface;

namespace LuaInterface
{
    public delegate int LuaCSFunction(IntPtr l);
}

namespace SLua
{
    public class CustomLuaClassAttribute : Attribute {}

    public class MonoPInvokeCallbackAttribute : Attribute
    {
        public MonoPInvokeCallbackAttribute(Type type) {}
    }

    public class LuaState
    {
        // The Lua half of the bindings. A C# callback answers true and its results, or false and a
        // message; wrap raises that message as a Lua error from Lua code, never from C#.
        const string helpers = @"
local H = {types = {}, cache = {}}
local function check(ok, ...)
  if not ok then error((...), 0) end
  return ...
end
function H.wrap(f) return function(...) return check(f(...)) end end
function H.type(name) return {name = name, props = {}, methods = {}, statics = {}} end
function H.method(t, name, f)
  local static = name:match('^(.*)_s$')
  if static then t.statics[static] = H.wrap(f) else t.methods[name] = H.wrap(f) end
end
function H.prop(t, name, get, set) t.props[name] = {get = H.wrap(get), set = H.wrap(set)} end
local function find(t, k)
  while t do
    local m = t.props[k] or t.methods[k]
    if m then return m end
    t = H.types[t.base]
  end
end
function H.finish(t, ctor, base)
  t.base, H.types[t.name] = base, t
  t.meta = {__name = t.name,
    __index = function(u, k)
      local m = find(t, k)
      if type(m) == 'table' then return m.get(u) end
      return m
    end,
    __newindex = function(u, k, v)
      local m = find(t, k)
      if type(m) ~= 'table' then error(t.name .. ' has no property ' .. tostring(k), 2) end
      m.set(u, v)
    end}
  local new = ctor and H.wrap(ctor)
  _G[t.name] = setmetatable(t.statics, {__call = new and function(_, ...) return new(...) end})
end
return H";

        public static LuaState main;
        readonly Lua lua = new Lua();

        public IntPtr L { get { return lua.Handle; } }

        public LuaState()
        {
            lua.DoString(helpers);
            lua.SetField((int)LuaRegistry.Index, "slua");
            main = this;
        }

        public object doString(string chunk) { return run(lua.LoadString(chunk)); }

        public object doFile(string path) { return run(lua.LoadFile(path)); }

        object run(LuaStatus loaded)
        {
            return LuaObject.popResult(lua, loaded == LuaStatus.OK ? lua.PCall(0, 1, 0) : loaded);
        }

        public object this[string name]
        {
            get
            {
                lua.GetGlobal(name);
                return LuaObject.popResult(lua, LuaStatus.OK);
            }
        }
    }

    public class LuaVar : IDisposable
    {
        internal readonly Lua state;
        internal readonly int reference;

        internal LuaVar(Lua s, int index)
        {
            state = s;
            s.PushCopy(index);
            reference = s.Ref(LuaRegistry.Index);
        }

        public void Dispose()
        {
            state.Unref(LuaRegistry.Index, reference);
        }
    }

    public class LuaTable : LuaVar
    {
        internal LuaTable(Lua s, int index) : base(s, index) {}

        /// <summary>
        /// Read-only in this stub, unlike SLua's own LuaTable, which also lets a value be assigned
        /// through this string-key indexer.
        /// </summary>
        public object this[string key]
        {
            get
            {
                state.RawGetInteger(LuaRegistry.Index, reference);
                state.GetField(-1, key);
                state.Remove(-2);
                return LuaObject.popResult(state, LuaStatus.OK);
            }
        }
    }

    public class LuaFunction : LuaVar
    {
        internal LuaFunction(Lua s, int index) : base(s, index) {}

        public object call(params object[] args)
        {
            state.RawGetInteger(LuaRegistry.Index, reference);
            foreach (var arg in args)
                LuaObject.push(state, arg);
            return LuaObject.popResult(state, state.PCall(args.Length, 1, 0));
        }
    }

    public class LuaObject
    {
        static readonly List<object> objects = new List<object>();
        static readonly Dictionary<object, int> ids = new Dictionary<object, int>(ReferenceEqualityComparer.Instance);
        static readonly Dictionary<Type, string> types = new Dictionary<Type, string>();
        static readonly List<KeraLua.LuaFunction> delegates = new List<KeraLua.LuaFunction>();

        internal static object popResult(Lua s, LuaStatus status)
        {
            var value = toObject(s, -1);
            s.Pop(1);
            if (status != LuaStatus.OK)
                throw new Exception(Convert.ToString(value));
            return value;
        }

        static object toObject(Lua s, int index)
        {
            switch (s.Type(index))
            {
                case LuaType.Boolean: return s.ToBoolean(index);
                case LuaType.Number: return s.IsInteger(index) ? (object)s.ToInteger(index) : s.ToNumber(index);
                case LuaType.String: return s.ToString(index, false);
                case LuaType.Table: return new LuaTable(s, index);
                case LuaType.Function: return new LuaFunction(s, index);
                case LuaType.UserData: return objects[Marshal.ReadInt32(s.ToUserData(index))];
                default: return null;
            }
        }

        internal static void push(Lua s, object o)
        {
            switch (o)
            {
                case null: s.PushNil(); break;
                case bool b: s.PushBoolean(b); break;
                case string str: s.PushString(str); break;
                case LuaVar v: s.RawGetInteger(LuaRegistry.Index, v.reference); break;
                case LuaCSFunction f:
                    var fn = new KeraLua.LuaFunction(f);
                    delegates.Add(fn);
                    s.PushCFunction(fn);
                    break;
                default: pushObject(s, o); break;
            }
        }

        // The same C# object always gives the same userdata, which holds its id in objects.
        static void pushObject(Lua s, object o)
        {
            if (!ids.TryGetValue(o, out int id))
            {
                id = objects.Count;
                objects.Add(o);
                ids.Add(o, id);
            }
            helper(s, "cache");
            if (s.RawGetInteger(-1, id) == LuaType.Nil)
            {
                s.Pop(1);
                Marshal.WriteInt32(s.NewUserData(sizeof(int)), id);
                var type = o.GetType();
                while (type != null && !types.ContainsKey(type))
                    type = type.BaseType;
                if (type != null)
                {
                    helper(s, "types");
                    s.GetField(-1, types[type]);
                    s.GetField(-1, "meta");
                    s.SetMetaTable(-4);
                    s.Pop(2);
                }
                s.PushCopy(-1);
                s.RawSetInteger(-3, id);
            }
            s.Remove(-2);
        }

        static void helper(Lua s, string name)
        {
            s.GetField((int)LuaRegistry.Index, "slua");
            s.GetField(-1, name);
            s.Remove(-2);
        }

        public static void pushValue(IntPtr l, object o)
        {
            push(Lua.FromIntPtr(l), o);
        }

        public static void checkType(IntPtr l, int p, out string v)
        {
            var s = Lua.FromIntPtr(l);
            if (!s.IsNoneOrNil(p) && s.Type(p) != LuaType.String)
                throw new Exception("string expected, got " + s.TypeName(s.Type(p)));
            v = s.ToString(p, false);
        }

        public static object checkSelf(IntPtr l)
        {
            var s = Lua.FromIntPtr(l);
            if (s.Type(1) != LuaType.UserData)
                throw new Exception("no object to call on: call the method with ':'");
            return toObject(s, 1);
        }

        public static int error(IntPtr l, Exception e)
        {
            var s = Lua.FromIntPtr(l);
            s.PushBoolean(false);
            s.PushString(e.Message);
            return 2;
        }

        // getTypeTable leaves a type table on the stack; addMember fills it and createTypeMetatable
        // takes it off, making the type a global of its name.
        public static void getTypeTable(IntPtr l, string name)
        {
            var s = Lua.FromIntPtr(l);
            helper(s, "type");
            s.PushString(name);
            s.Call(1, 1);
        }

        public static void addMember(IntPtr l, LuaCSFunction fn)
        {
            var s = Lua.FromIntPtr(l);
            helper(s, "method");
            s.PushCopy(-2);
            s.PushString(fn.Method.Name);
            push(s, fn);
            s.Call(3, 0);
        }

        /// <summary>
        /// This stub ignores the bool flag, so every property, static or not, is reached only
        /// through an instance, whereas SLua itself also exposes static properties on the type's
        /// table.
        /// </summary>
        public static void addMember(IntPtr l, string name, LuaCSFunction get, LuaCSFunction set, bool isStatic)
        {
            var s = Lua.FromIntPtr(l);
            helper(s, "prop");
            s.PushCopy(-2);
            s.PushString(name);
            push(s, get);
            push(s, set);
            s.Call(4, 0);
        }

        public static void createTypeMetatable(IntPtr l, LuaCSFunction ctor, Type type, Type baseType = null)
        {
            var s = Lua.FromIntPtr(l);
            s.GetField(-1, "name");
            types[type] = s.ToString(-1, false);
            s.Pop(1);
            helper(s, "finish");
            s.Insert(-2);
            push(s, ctor);
            push(s, baseType != null && types.TryGetValue(baseType, out var baseName) ? baseName : null);
            s.Call(3, 0);
        }
    }
}
