// Stand-in for the tolua binding library: the stack helpers the wraps call. None of them raises a
// Lua error; the Check* helpers give null for nil, as tolua's do, and throw a LuaException for a
// value of the wrong type, which the wraps hand back to Lua.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using KeraLua;

namespace LuaInterface
{
    public static class ToLua
    {
        // Every C# object handed to Lua has an id; its userdata is kept in the registry's ubox
        // table, so the same object is always the same userdata.
        static readonly List<object> objects = new List<object>();
        /// <summary>
        /// Nothing here removes entries from objects, ids or the ubox table, and the userdata get
        /// no __gc, so a pushed object stays referenced until the process ends; tolua keeps
        /// userdata in a weak table and releases an object once Lua collects its userdata.
        /// </summary>
        static readonly Dictionary<object, int> ids = new Dictionary<object, int>(ReferenceEqualityComparer.Instance);
        // The delegates handed to Lua as C functions stay alive as long as the process.
        static readonly List<KeraLua.LuaFunction> pinned = new List<KeraLua.LuaFunction>();

        public static void CheckArgsCount(IntPtr L, int count)
        {
            int n = LuaDLL.lua_gettop(L);
            if (n != count)
            {
                throw new LuaException(string.Format("no overload for method takes '{0}' arguments", n));
            }
        }

        public static string CheckString(IntPtr L, int stackPos)
        {
            Lua lua = Lua.FromIntPtr(L);
            if (lua.IsNil(stackPos))
            {
                return null;
            }
            if (!lua.IsStringOrNumber(stackPos))
            {
                throw ArgError(lua, stackPos, "string");
            }
            return lua.ToString(stackPos, false);
        }

        public static object CheckObject(IntPtr L, int stackPos, Type type)
        {
            Lua lua = Lua.FromIntPtr(L);
            object obj = ToObject(lua, stackPos);
            if (!lua.IsNil(stackPos) && !type.IsInstanceOfType(obj))
            {
                throw ArgError(lua, stackPos, type.FullName);
            }
            return obj;
        }

        internal static LuaException ArgError(Lua lua, int stackPos, string expected)
        {
            return new LuaException(string.Format("bad argument #{0} ({1} expected, got {2})", stackPos, expected, lua.TypeName(stackPos)));
        }

        public static object ToObject(IntPtr L, int stackPos)
        {
            return ToObject(Lua.FromIntPtr(L), stackPos);
        }

        internal static object ToObject(Lua lua, int stackPos)
        {
            switch (lua.Type(stackPos))
            {
                case LuaType.Boolean:
                    return lua.ToBoolean(stackPos);
                case LuaType.Number:
                    return lua.IsInteger(stackPos) ? (object)lua.ToInteger(stackPos) : lua.ToNumber(stackPos);
                case LuaType.String:
                    return lua.ToString(stackPos, false);
                case LuaType.UserData:
                    return objects[Marshal.ReadInt32(lua.ToUserData(stackPos))];
                case LuaType.Function:
                    lua.PushCopy(stackPos);
                    return new LuaFunction(lua, lua.Ref(LuaRegistry.Index));
                default:
                    return null;
            }
        }

        internal static void Push(Lua lua, object obj)
        {
            switch (obj)
            {
                case null:
                    lua.PushNil();
                    break;
                case bool b:
                    lua.PushBoolean(b);
                    break;
                case string s:
                    lua.PushString(s);
                    break;
                case float or double:
                    lua.PushNumber(Convert.ToDouble(obj));
                    break;
                case sbyte or byte or short or ushort or int or uint or long:
                    lua.PushInteger(Convert.ToInt64(obj));
                    break;
                case LuaFunction func:
                    func.Push();
                    break;
                case LuaCSFunction func:
                    KeraLua.LuaFunction native = new KeraLua.LuaFunction(func);
                    pinned.Add(native);
                    lua.PushCFunction(native);
                    break;
                default:
                    PushObject(lua, obj);
                    break;
            }
        }

        public static void PushObject(IntPtr L, object obj)
        {
            Push(Lua.FromIntPtr(L), obj);
        }

        static void PushObject(Lua lua, object obj)
        {
            if (!ids.TryGetValue(obj, out int id))
            {
                id = objects.Count;
                objects.Add(obj);
                ids.Add(obj, id);
            }
            lua.GetField(LuaRegistry.Index, "tolua.ubox");
            if (lua.RawGetInteger(-1, id) != LuaType.UserData)
            {
                lua.Pop(1);
                Marshal.WriteInt32(lua.NewUserData(sizeof(int)), id);
                for (Type type = obj.GetType(); type != null; type = type.BaseType)
                {
                    if (lua.GetField(LuaRegistry.Index, type.FullName) == LuaType.Table)
                    {
                        lua.SetMetaTable(-2);
                        break;
                    }
                    lua.Pop(1);
                }
                lua.PushCopy(-1);
                lua.RawSetInteger(-3, id);
            }
            lua.Remove(-2);
        }

        /// <summary>The object's text, for __tostring.</summary>
        public static int op_ToString(IntPtr L)
        {
            object obj = ToObject(L, 1);
            LuaDLL.lua_pushstring(L, obj == null ? "null" : obj.ToString());
            return 1;
        }
    }

    public static class LuaDLL
    {
        public static int lua_gettop(IntPtr L)
        {
            return Lua.FromIntPtr(L).GetTop();
        }

        public static void lua_pushstring(IntPtr L, string str)
        {
            Lua.FromIntPtr(L).PushString(str);
        }

        public static void lua_pushboolean(IntPtr L, bool value)
        {
            Lua.FromIntPtr(L).PushBoolean(value);
        }

        public static void lua_pushinteger(IntPtr L, long n)
        {
            Lua.FromIntPtr(L).PushInteger(n);
        }

        /// <summary>Throws a LuaException, not a Lua error, when the value is no number.</summary>
        public static double luaL_checknumber(IntPtr L, int stackPos)
        {
            Lua lua = Lua.FromIntPtr(L);
            if (!lua.IsNumber(stackPos))
            {
                throw ToLua.ArgError(lua, stackPos, "number");
            }
            return lua.ToNumber(stackPos);
        }

        /// <summary>Hands the error marker and the message back; the Lua wrapper raises it.</summary>
        public static int luaL_throw(IntPtr L, string message)
        {
            Lua lua = Lua.FromIntPtr(L);
            lua.GetField(LuaRegistry.Index, "tolua.error");
            lua.PushString(message);
            return 2;
        }

        public static int toluaL_exception(IntPtr L, Exception e)
        {
            return luaL_throw(L, e.Message);
        }
    }
}
