/// <summary>
/// Exposes View to Lua through ToLua: Register declares it as a Lua class deriving from Base and
/// binds OnMessage, equality and tostring to static callbacks. Each callback reads its arguments
/// from the Lua stack, calls into C#, and returns how many results it pushed, converting any
/// exception into a Lua error.
/// </summary>
public class ViewWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// The RegFunction calls only apply between BeginClass and EndClass.
		L.BeginClass(typeof(View), typeof(Base));
		L.RegFunction("OnMessage", new LuaInterface.LuaCSFunction(OnMessage));
		L.RegFunction("__eq", new LuaInterface.LuaCSFunction(op_Equality));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int OnMessage(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			View obj = (View)LuaInterface.ToLua.CheckObject(L, 1, typeof(View));
			IMessage arg0 = (IMessage)LuaInterface.ToLua.CheckObject(L, 2, typeof(IMessage));
			obj.OnMessage(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int op_Equality(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			// The comparison uses UnityEngine.Object's == operator, so a destroyed object compares
			// equal to null.
			bool o = arg0 == arg1;
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
