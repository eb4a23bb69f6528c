// Stand-in for the tolua binding library (namespace LuaInterface), on KeraLua's real Lua 5.4: only
// the members the game's wraps and scripts call. A class is a table named after the type in the
// current module; C# objects are userdata whose metatable is their class (or a registered base).
// C# never raises a Lua error from a function Lua called: a failing C# function hands back an
// error marker and its message, and the small Lua wrapper put around it calls error().
using System;
using KeraLua;

namespace LuaInterface
{
    public delegate int LuaCSFunction(IntPtr L);

    [AttributeUsage(AttributeTargets.Method)]
    public sealed class MonoPInvokeCallbackAttribute : Attribute
    {
        public MonoPInvokeCallbackAttribute(Type type)
        {
        }
    }

    public class LuaException : Exception
    {
        public LuaException(string message) : base(message)
        {
        }
    }

    public class LuaState
    {
        const string Helpers = @"
local E, reg, modules, class, get, set = {}, debug.getregistry(), {_G}
reg['tolua.error'], reg['tolua.ubox'] = E, {}
local function check(x, ...)
    if rawequal(x, E) then error((...), 2) end
    return x, ...
end
local function wrap(f) return f and function(...) return check(f(...)) end end
local api = {
    module = function(name)
        local m = modules[#modules]
        if name then m[name] = m[name] or {}; m = m[name] end
        modules[#modules + 1] = m
    end,
    endmodule = function() modules[#modules] = nil end,
    class = function(name, full, basefull)
        local c, g, s, base = {}, {}, {}, reg[basefull]
        local function index(t, k)
            local v = rawget(c, k)
            if v ~= nil then return v end
            if g[k] then return g[k](t) end
            if base then return base.__index(t, k) end
        end
        c.__index = index
        setmetatable(c, {__index = index, __newindex = function(t, k, v)
            if s[k] then s[k](t, v) else rawset(t, k, v) end
        end})
        modules[#modules][name], reg[full] = c, c
        class, get, set = c, g, s
    end,
    func = function(name, f) rawset(class, name, wrap(f)) end,
    var = function(name, getter, setter) get[name], set[name] = wrap(getter), wrap(setter) end,
    path = function(dir) package.path = dir .. '/?.lua;' .. package.path end,
    find = function(name)
        local v = _G
        for part in name:gmatch('[^.]+') do
            if type(v) ~= 'table' then return nil end
            v = v[part]
        end
        return type(v) == 'function' and v or nil
    end,
    dofile = dofile,
    dostring = function(chunk, name) return assert(load(chunk, name))() end,
}
return function(name, ...) return api[name](...) end";

        readonly Lua L;
        readonly LuaFunction helpers;

        public LuaState()
        {
            L = new Lua();
            L.Encoding = System.Text.Encoding.UTF8;
            L.LoadString(Helpers, "tolua");
            helpers = (LuaFunction)new LuaFunction(L, L.Ref(LuaRegistry.Index)).Call()[0];
        }

        /// <summary>Calls the helper named by the first argument with the others.</summary>
        object[] Invoke(params object[] args)
        {
            return helpers.Call(args);
        }

        public void BeginModule(string name)
        {
            Invoke("module", name);
        }

        public void EndModule()
        {
            Invoke("endmodule");
        }

        public void BeginClass(Type type, Type baseType)
        {
            Invoke("class", type.Name, type.FullName, baseType.FullName);
        }

        public void EndClass()
        {
        }

        public void RegFunction(string name, LuaCSFunction func)
        {
            Invoke("func", name, func);
        }

        public void RegVar(string name, LuaCSFunction get, LuaCSFunction set)
        {
            Invoke("var", name, get, set);
        }

        public void AddSearchPath(string fullPath)
        {
            Invoke("path", fullPath);
        }

        public object[] DoFile(string fileName)
        {
            return Invoke("dofile", fileName);
        }

        public object[] DoString(string chunk, string chunkName = "LuaState.DoString")
        {
            return Invoke("dostring", chunk, chunkName);
        }

        /// <summary>The function at a dotted path such as "Network.Start", or null.</summary>
        public LuaFunction GetFunction(string funcName)
        {
            return Invoke("find", funcName)[0] as LuaFunction;
        }
    }

    public class LuaFunction
    {
        readonly Lua L;
        readonly int reference;

        internal LuaFunction(Lua L, int reference)
        {
            this.L = L.MainThread;
            this.reference = reference;
        }

        internal void Push()
        {
            L.RawGetInteger(LuaRegistry.Index, reference);
        }

        /// <summary>Calls the function in protected mode; a Lua error becomes a LuaException.</summary>
        public object[] Call(params object[] args)
        {
            int top = L.GetTop();
            Push();
            foreach (object arg in args)
            {
                ToLua.Push(L, arg);
            }
            if (L.PCall(args.Length, -1, 0) != LuaStatus.OK)
            {
                string message = L.ToString(-1, false);
                L.SetTop(top);
                throw new LuaException(message);
            }
            object[] results = new object[L.GetTop() - top];
            for (int i = 0; i < results.Length; i++)
            {
                results[i] = ToLua.ToObject(L, top + 1 + i);
            }
            L.SetTop(top);
            return results;
        }
    }
}
