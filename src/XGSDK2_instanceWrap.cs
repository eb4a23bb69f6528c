/// <summary>
/// Exposes the static members of the type XGSDK2.instance to Lua through ToLua. Register builds one
/// Lua class table that maps each Lua name to a private LuaCSFunction in this class, plus a
/// zero-argument New constructor, a __tostring handler and an API_VERSION property. Most functions
/// follow one pattern: check the exact argument count, read and type-check each argument by stack
/// slot starting at 1, forward them to the matching static method, push any result and return how
/// many values were pushed. Because the targets are static and counts are exact, scripts must call
/// them with dot syntax; a colon call adds the receiver as an extra argument and fails the count
/// check. Exceptions are handed to toluaL_exception, which turns them into Lua errors for the
/// calling script.
/// </summary>
public class XGSDK2_instanceWrap
{
	/// <summary>
	/// Must run on an open LuaState before any script touches XGSDK2.instance. The string given to
	/// each RegFunction is the name scripts call, so renaming one breaks Lua callers even when the
	/// C# method keeps its name. A new binding has to be registered between BeginClass and EndClass
	/// to land in this class table.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		// Opens the class table for XGSDK2.instance with System.Object as its Lua-side base type;
		// everything registered until EndClass belongs to it.
		L.BeginClass(typeof(XGSDK2.instance), typeof(System.Object));
		L.RegFunction("callXGMethod", new LuaInterface.LuaCSFunction(XGSDK2_instanceWrap.callXGMethod));
		L.RegFunction("setCallback", new LuaInterface.LuaCSFunction(XGSDK2_instanceWrap.setCallback));
		L.RegFunction("login", new LuaInterface.LuaCSFunction(XGSDK2_instanceWrap.login));
		L.RegFunction("pay", new LuaInterface.LuaCSFunction(XGSDK2_instanceWrap.pay));
		L.RegFunction("logout", new LuaInterface.LuaCSFunction(XGSDK2_instanceWrap.logout));
		L.RegFunction("exit", new LuaInterface.LuaCSFunction(XGSDK2_instanceWrap.exit));
		L.RegFunction("getChannelId", new LuaInterface.LuaCSFunction(XGSDK2_instanceWrap.getChannelId));
		L.RegFunction("openUserCenter", new LuaInterface.LuaCSFunction(XGSDK2_instanceWrap.openUserCenter));
		L.RegFunction("switchAccount", new LuaInterface.LuaCSFunction(XGSDK2_instanceWrap.switchAccount));
		L.RegFunction("onCreateRole", new LuaInterface.LuaCSFunction(XGSDK2_instanceWrap.onCreateRole));
		L.RegFunction("onEnterGame", new LuaInterface.LuaCSFunction(XGSDK2_instanceWrap.onEnterGame));
		L.RegFunction("onRoleLevelup", new LuaInterface.LuaCSFunction(XGSDK2_instanceWrap.onRoleLevelup));
		L.RegFunction("isMethodSupport", new LuaInterface.LuaCSFunction(XGSDK2_instanceWrap.isMethodSupport));
		L.RegFunction("releaseResource", new LuaInterface.LuaCSFunction(XGSDK2_instanceWrap.releaseResource));
		L.RegFunction("xgShare", new LuaInterface.LuaCSFunction(XGSDK2_instanceWrap.xgShare));
		L.RegFunction("openXgShare", new LuaInterface.LuaCSFunction(XGSDK2_instanceWrap.openXgShare));
		L.RegFunction("xgShareViaChannel", new LuaInterface.LuaCSFunction(XGSDK2_instanceWrap.xgShareViaChannel));
		L.RegFunction("toShareInfoJson", new LuaInterface.LuaCSFunction(XGSDK2_instanceWrap.toShareInfoJson));
		L.RegFunction("xgFeedBack", new LuaInterface.LuaCSFunction(XGSDK2_instanceWrap.xgFeedBack));
		L.RegFunction("onMissionBegin", new LuaInterface.LuaCSFunction(XGSDK2_instanceWrap.onMissionBegin));
		L.RegFunction("onMissionSuccess", new LuaInterface.LuaCSFunction(XGSDK2_instanceWrap.onMissionSuccess));
		L.RegFunction("onMissionFail", new LuaInterface.LuaCSFunction(XGSDK2_instanceWrap.onMissionFail));
		L.RegFunction("onVirtualCurrencyPurchase", new LuaInterface.LuaCSFunction(XGSDK2_instanceWrap.onVirtualCurrencyPurchase));
		L.RegFunction("onVirtualCurrencyReward", new LuaInterface.LuaCSFunction(XGSDK2_instanceWrap.onVirtualCurrencyReward));
		L.RegFunction("onVirtualCurrencyConsume", new LuaInterface.LuaCSFunction(XGSDK2_instanceWrap.onVirtualCurrencyConsume));
		L.RegFunction("onEvent", new LuaInterface.LuaCSFunction(XGSDK2_instanceWrap.onEvent));
		L.RegFunction("SendJXXQReport", new LuaInterface.LuaCSFunction(XGSDK2_instanceWrap.SendJXXQReport));
		L.RegFunction("onPayFinish", new LuaInterface.LuaCSFunction(XGSDK2_instanceWrap.onPayFinish));
		L.RegFunction("bindAccount", new LuaInterface.LuaCSFunction(XGSDK2_instanceWrap.bindAccount));
		L.RegFunction("toRoleJson", new LuaInterface.LuaCSFunction(XGSDK2_instanceWrap.toRoleJson));
		L.RegFunction("onAccountCreate", new LuaInterface.LuaCSFunction(XGSDK2_instanceWrap.onAccountCreate));
		L.RegFunction("getUserState", new LuaInterface.LuaCSFunction(XGSDK2_instanceWrap.getUserState));
		L.RegFunction("getToken", new LuaInterface.LuaCSFunction(XGSDK2_instanceWrap.getToken));
		L.RegFunction("addLocalNotification", new LuaInterface.LuaCSFunction(XGSDK2_instanceWrap.addLocalNotification));
		L.RegFunction("setNoDisturbMode", new LuaInterface.LuaCSFunction(XGSDK2_instanceWrap.setNoDisturbMode));
		L.RegFunction("setNotificaitonOnForeground", new LuaInterface.LuaCSFunction(XGSDK2_instanceWrap.setNotificaitonOnForeground));
		L.RegFunction("setResourcePackageName", new LuaInterface.LuaCSFunction(XGSDK2_instanceWrap.setResourcePackageName));
		L.RegFunction("setPushCheck", new LuaInterface.LuaCSFunction(XGSDK2_instanceWrap.setPushCheck));
		L.RegFunction("openWebActivity", new LuaInterface.LuaCSFunction(XGSDK2_instanceWrap.openWebActivity));
		L.RegFunction("exchangeGiftCode", new LuaInterface.LuaCSFunction(XGSDK2_instanceWrap.exchangeGiftCode));
		L.RegFunction("sendCaptcha", new LuaInterface.LuaCSFunction(XGSDK2_instanceWrap.sendCaptcha));
		L.RegFunction("bindMobile", new LuaInterface.LuaCSFunction(XGSDK2_instanceWrap.bindMobile));
		L.RegFunction("toBindMobileInfoJson", new LuaInterface.LuaCSFunction(XGSDK2_instanceWrap.toBindMobileInfoJson));
		L.RegFunction("onGameLoadResource", new LuaInterface.LuaCSFunction(XGSDK2_instanceWrap.onGameLoadResource));
		L.RegFunction("onGameLoadConfig", new LuaInterface.LuaCSFunction(XGSDK2_instanceWrap.onGameLoadConfig));
		L.RegFunction("onOpenAnnouncement", new LuaInterface.LuaCSFunction(XGSDK2_instanceWrap.onOpenAnnouncement));
		L.RegFunction("onCloseAnnouncement", new LuaInterface.LuaCSFunction(XGSDK2_instanceWrap.onCloseAnnouncement));
		L.RegFunction("onNewUserMission", new LuaInterface.LuaCSFunction(XGSDK2_instanceWrap.onNewUserMission));
		L.RegFunction("onPrivateFunCodeUse", new LuaInterface.LuaCSFunction(XGSDK2_instanceWrap.onPrivateFunCodeUse));
		L.RegFunction("onPublicFunCodeUse", new LuaInterface.LuaCSFunction(XGSDK2_instanceWrap.onPublicFunCodeUse));
		L.RegFunction("hasPackedChannel", new LuaInterface.LuaCSFunction(XGSDK2_instanceWrap.hasPackedChannel));
		L.RegFunction("openXgQuestionnaire", new LuaInterface.LuaCSFunction(XGSDK2_instanceWrap.openXgQuestionnaire));
		// New is the Lua-side constructor name. The other functions registered here do not need an
		// object, so scripts can call them on the class table without creating one.
		L.RegFunction("New", new LuaInterface.LuaCSFunction(XGSDK2_instanceWrap._CreateXGSDK2_instance));
		// Uses ToLua's shared op_ToString, so tostring or print on an object from New goes through
		// its C# ToString.
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		// Pairs a getter and a setter, so both reading and assigning XGSDK2.instance.API_VERSION
		// in Lua reach the C# static member.
		L.RegVar("API_VERSION", new LuaInterface.LuaCSFunction(XGSDK2_instanceWrap.get_API_VERSION), new LuaInterface.LuaCSFunction(XGSDK2_instanceWrap.set_API_VERSION));
		// Closes the table opened by BeginClass; registrations made after this call would not
		// belong to XGSDK2.instance.
		L.EndClass();
	}

	/// <summary>
	/// MonoPInvokeCallback marks the static method as callable from native Lua code, which
	/// ahead-of-time compiled Mono and IL2CPP builds need before a managed method can be handed
	/// over as a C callback.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int _CreateXGSDK2_instance(System.IntPtr L)
	{
		try
		{
			// lua_gettop returns how many arguments the script passed, since the stack holds only
			// this call's arguments at entry.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Only the argument-free form is accepted; New(1) or New("x") takes the else branch.
			if (count == 0)
			{
				XGSDK2.instance obj = new XGSDK2.instance();
				// PushObject wraps the new object as userdata on the Lua stack, and the return
				// value of 1 tells Lua one result was pushed.
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				// Raises a Lua error with this message, so a script passing arguments gets an
				// error instead of an object.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: XGSDK2.instance.New");
			}
		}
		catch(System.Exception e)
		{
			// An exception from the constructor becomes a Lua error rather than propagating into
			// native code.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int callXGMethod(System.IntPtr L)
	{
		try
		{
			// Requires exactly three arguments; callXGMethod("a", "b") fails here before any
			// string is read.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			// Slots are numbered in call order, so the first Lua argument becomes arg0 and so on;
			// a non-string in slot 1 raises an argument error before slots 2 and 3 are checked.
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 1);
			System.String arg1 = LuaInterface.ToLua.CheckString(L, 2);
			System.String arg2 = LuaInterface.ToLua.CheckString(L, 3);
			System.String o = XGSDK2.instance.callXGMethod(arg0, arg1, arg2);
			// The string result is returned to the script as the single value this function
			// reports.
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int setCallback(System.IntPtr L)
	{
		try
		{
			// Takes no arguments; a colon call such as XGSDK2.instance:setCallback() passes the
			// class table as one argument and fails this check.
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			XGSDK2.instance.setCallback();
			// Returns 0 because nothing is pushed; the script receives no values.
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int login(System.IntPtr L)
	{
		try
		{
			// Exactly one string is accepted; login() with no argument gives a count of 0 and
			// raises an error instead of passing null.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 1);
			XGSDK2.instance.login(arg0);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int pay(System.IntPtr L)
	{
		try
		{
			// The payment data travels as one object, not as separate fields.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// CheckObject verifies that slot 1 holds a PayInfo object and raises an argument error
			// for another type; the cast then only narrows the returned object.
			XGSDKEntity.PayInfo arg0 = (XGSDKEntity.PayInfo)LuaInterface.ToLua.CheckObject(L, 1, typeof(XGSDKEntity.PayInfo));
			XGSDK2.instance.pay(arg0);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int logout(System.IntPtr L)
	{
		try
		{
			// Same one-string contract as login: exact count first, then a string check on slot 1.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 1);
			XGSDK2.instance.logout(arg0);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int exit(System.IntPtr L)
	{
		try
		{
			// The single string argument is forwarded unchanged; no value is returned to Lua.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 1);
			XGSDK2.instance.exit(arg0);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int getChannelId(System.IntPtr L)
	{
		try
		{
			// Takes no arguments and returns one string value to the script.
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			System.String o = XGSDK2.instance.getChannelId();
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int openUserCenter(System.IntPtr L)
	{
		try
		{
			// One string argument, forwarded as is; the script receives nothing back.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 1);
			XGSDK2.instance.openUserCenter(arg0);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int switchAccount(System.IntPtr L)
	{
		try
		{
			// Same one-string contract as login and logout.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 1);
			XGSDK2.instance.switchAccount(arg0);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int onCreateRole(System.IntPtr L)
	{
		try
		{
			// The role data must already be a RoleInfo object on the Lua side; a plain string or
			// number in slot 1 fails the type check.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			XGSDKEntity.RoleInfo arg0 = (XGSDKEntity.RoleInfo)LuaInterface.ToLua.CheckObject(L, 1, typeof(XGSDKEntity.RoleInfo));
			XGSDK2.instance.onCreateRole(arg0);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int onEnterGame(System.IntPtr L)
	{
		try
		{
			// Same single RoleInfo contract as onCreateRole.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			XGSDKEntity.RoleInfo arg0 = (XGSDKEntity.RoleInfo)LuaInterface.ToLua.CheckObject(L, 1, typeof(XGSDKEntity.RoleInfo));
			XGSDK2.instance.onEnterGame(arg0);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int onRoleLevelup(System.IntPtr L)
	{
		try
		{
			// Same single RoleInfo contract; the method returns nothing to Lua.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			XGSDKEntity.RoleInfo arg0 = (XGSDKEntity.RoleInfo)LuaInterface.ToLua.CheckObject(L, 1, typeof(XGSDKEntity.RoleInfo));
			XGSDK2.instance.onRoleLevelup(arg0);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int isMethodSupport(System.IntPtr L)
	{
		try
		{
			// Takes one string and returns a Lua boolean, so scripts can test the result directly
			// in an if without comparing to a number.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 1);
			System.Boolean o = XGSDK2.instance.isMethodSupport(arg0);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int releaseResource(System.IntPtr L)
	{
		try
		{
			// One string argument forwarded unchanged; no result is pushed.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 1);
			XGSDK2.instance.releaseResource(arg0);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int xgShare(System.IntPtr L)
	{
		try
		{
			// Slot 1 must hold a ShareInfo object; the three sharing functions below share this
			// exact one-argument contract.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			XGSDKEntity.ShareInfo arg0 = (XGSDKEntity.ShareInfo)LuaInterface.ToLua.CheckObject(L, 1, typeof(XGSDKEntity.ShareInfo));
			XGSDK2.instance.xgShare(arg0);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int openXgShare(System.IntPtr L)
	{
		try
		{
			// Same single ShareInfo contract as xgShare.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			XGSDKEntity.ShareInfo arg0 = (XGSDKEntity.ShareInfo)LuaInterface.ToLua.CheckObject(L, 1, typeof(XGSDKEntity.ShareInfo));
			XGSDK2.instance.openXgShare(arg0);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int xgShareViaChannel(System.IntPtr L)
	{
		try
		{
			// Same single ShareInfo contract as xgShare and openXgShare.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			XGSDKEntity.ShareInfo arg0 = (XGSDKEntity.ShareInfo)LuaInterface.ToLua.CheckObject(L, 1, typeof(XGSDKEntity.ShareInfo));
			XGSDK2.instance.xgShareViaChannel(arg0);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int toShareInfoJson(System.IntPtr L)
	{
		try
		{
			// Takes a ShareInfo object and returns the string built from it, which scripts receive
			// as a Lua string.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			XGSDKEntity.ShareInfo arg0 = (XGSDKEntity.ShareInfo)LuaInterface.ToLua.CheckObject(L, 1, typeof(XGSDKEntity.ShareInfo));
			System.String o = XGSDK2.instance.toShareInfoJson(arg0);
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int xgFeedBack(System.IntPtr L)
	{
		try
		{
			// Requires exactly three strings, in slots 1 to 3, mapped in order to arg0 through
			// arg2.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 1);
			System.String arg1 = LuaInterface.ToLua.CheckString(L, 2);
			System.String arg2 = LuaInterface.ToLua.CheckString(L, 3);
			XGSDK2.instance.xgFeedBack(arg0, arg1, arg2);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int onMissionBegin(System.IntPtr L)
	{
		try
		{
			// Takes six arguments in a fixed order: a RoleInfo, two strings, two integers, then a
			// string; the three mission functions below share this layout.
			LuaInterface.ToLua.CheckArgsCount(L, 6);
			XGSDKEntity.RoleInfo arg0 = (XGSDKEntity.RoleInfo)LuaInterface.ToLua.CheckObject(L, 1, typeof(XGSDKEntity.RoleInfo));
			System.String arg1 = LuaInterface.ToLua.CheckString(L, 2);
			System.String arg2 = LuaInterface.ToLua.CheckString(L, 3);
			// luaL_checknumber returns a double and the cast truncates toward zero, so 4.7 becomes
			// 4 and -2.5 becomes -2; a value outside the Int32 range gives an unspecified result
			// in unchecked C#.
			System.Int32 arg3 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			System.Int32 arg4 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
			System.String arg5 = LuaInterface.ToLua.CheckString(L, 6);
			XGSDK2.instance.onMissionBegin(arg0, arg1, arg2, arg3, arg4, arg5);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int onMissionSuccess(System.IntPtr L)
	{
		try
		{
			// Same six-slot layout as onMissionBegin: RoleInfo, string, string, integer, integer,
			// string.
			LuaInterface.ToLua.CheckArgsCount(L, 6);
			XGSDKEntity.RoleInfo arg0 = (XGSDKEntity.RoleInfo)LuaInterface.ToLua.CheckObject(L, 1, typeof(XGSDKEntity.RoleInfo));
			System.String arg1 = LuaInterface.ToLua.CheckString(L, 2);
			System.String arg2 = LuaInterface.ToLua.CheckString(L, 3);
			System.Int32 arg3 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			System.Int32 arg4 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
			System.String arg5 = LuaInterface.ToLua.CheckString(L, 6);
			XGSDK2.instance.onMissionSuccess(arg0, arg1, arg2, arg3, arg4, arg5);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int onMissionFail(System.IntPtr L)
	{
		try
		{
			// Same six-slot layout as onMissionBegin and onMissionSuccess, so one argument list
			// can be reused across the three calls.
			LuaInterface.ToLua.CheckArgsCount(L, 6);
			XGSDKEntity.RoleInfo arg0 = (XGSDKEntity.RoleInfo)LuaInterface.ToLua.CheckObject(L, 1, typeof(XGSDKEntity.RoleInfo));
			System.String arg1 = LuaInterface.ToLua.CheckString(L, 2);
			System.String arg2 = LuaInterface.ToLua.CheckString(L, 3);
			System.Int32 arg3 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			System.Int32 arg4 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
			System.String arg5 = LuaInterface.ToLua.CheckString(L, 6);
			XGSDK2.instance.onMissionFail(arg0, arg1, arg2, arg3, arg4, arg5);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int onVirtualCurrencyPurchase(System.IntPtr L)
	{
		try
		{
			// Six arguments, but the integers sit in slots 2 and 6, unlike the mission functions;
			// a string in slot 2 raises a number error.
			LuaInterface.ToLua.CheckArgsCount(L, 6);
			XGSDKEntity.RoleInfo arg0 = (XGSDKEntity.RoleInfo)LuaInterface.ToLua.CheckObject(L, 1, typeof(XGSDKEntity.RoleInfo));
			// Truncated like the other integer slots, so 10.9 arrives as 10.
			System.Int32 arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.String arg2 = LuaInterface.ToLua.CheckString(L, 3);
			System.String arg3 = LuaInterface.ToLua.CheckString(L, 4);
			System.String arg4 = LuaInterface.ToLua.CheckString(L, 5);
			System.Int32 arg5 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 6);
			XGSDK2.instance.onVirtualCurrencyPurchase(arg0, arg1, arg2, arg3, arg4, arg5);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int onVirtualCurrencyReward(System.IntPtr L)
	{
		try
		{
			// Eight arguments: RoleInfo, string, integer, three strings, integer, string; integers
			// sit only in slots 3 and 7.
			LuaInterface.ToLua.CheckArgsCount(L, 8);
			XGSDKEntity.RoleInfo arg0 = (XGSDKEntity.RoleInfo)LuaInterface.ToLua.CheckObject(L, 1, typeof(XGSDKEntity.RoleInfo));
			System.String arg1 = LuaInterface.ToLua.CheckString(L, 2);
			System.Int32 arg2 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			System.String arg3 = LuaInterface.ToLua.CheckString(L, 4);
			System.String arg4 = LuaInterface.ToLua.CheckString(L, 5);
			System.String arg5 = LuaInterface.ToLua.CheckString(L, 6);
			System.Int32 arg6 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 7);
			System.String arg7 = LuaInterface.ToLua.CheckString(L, 8);
			XGSDK2.instance.onVirtualCurrencyReward(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int onVirtualCurrencyConsume(System.IntPtr L)
	{
		try
		{
			// Also eight arguments, but slot 6 is an integer here where onVirtualCurrencyReward
			// expects a string, so the two argument lists are not interchangeable.
			LuaInterface.ToLua.CheckArgsCount(L, 8);
			XGSDKEntity.RoleInfo arg0 = (XGSDKEntity.RoleInfo)LuaInterface.ToLua.CheckObject(L, 1, typeof(XGSDKEntity.RoleInfo));
			System.String arg1 = LuaInterface.ToLua.CheckString(L, 2);
			System.Int32 arg2 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			System.String arg3 = LuaInterface.ToLua.CheckString(L, 4);
			System.String arg4 = LuaInterface.ToLua.CheckString(L, 5);
			// This extra integer slot is what separates the layout from onVirtualCurrencyReward.
			System.Int32 arg5 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 6);
			System.Int32 arg6 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 7);
			System.String arg7 = LuaInterface.ToLua.CheckString(L, 8);
			XGSDK2.instance.onVirtualCurrencyConsume(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int onEvent(System.IntPtr L)
	{
		try
		{
			// Five arguments: RoleInfo, two strings, an integer in slot 4, then a string.
			LuaInterface.ToLua.CheckArgsCount(L, 5);
			XGSDKEntity.RoleInfo arg0 = (XGSDKEntity.RoleInfo)LuaInterface.ToLua.CheckObject(L, 1, typeof(XGSDKEntity.RoleInfo));
			System.String arg1 = LuaInterface.ToLua.CheckString(L, 2);
			System.String arg2 = LuaInterface.ToLua.CheckString(L, 3);
			System.Int32 arg3 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			System.String arg4 = LuaInterface.ToLua.CheckString(L, 5);
			XGSDK2.instance.onEvent(arg0, arg1, arg2, arg3, arg4);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int SendJXXQReport(System.IntPtr L)
	{
		try
		{
			// Eleven arguments, all strings except slot 10, which must be a number and is
			// truncated to Int32.
			LuaInterface.ToLua.CheckArgsCount(L, 11);
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 1);
			System.String arg1 = LuaInterface.ToLua.CheckString(L, 2);
			System.String arg2 = LuaInterface.ToLua.CheckString(L, 3);
			System.String arg3 = LuaInterface.ToLua.CheckString(L, 4);
			System.String arg4 = LuaInterface.ToLua.CheckString(L, 5);
			System.String arg5 = LuaInterface.ToLua.CheckString(L, 6);
			System.String arg6 = LuaInterface.ToLua.CheckString(L, 7);
			System.String arg7 = LuaInterface.ToLua.CheckString(L, 8);
			System.String arg8 = LuaInterface.ToLua.CheckString(L, 9);
			// The only numeric slot in this call; passing "5" may pass through luaL_checknumber's
			// standard string-to-number conversion, while non-numeric text raises an error.
			System.Int32 arg9 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 10);
			System.String arg10 = LuaInterface.ToLua.CheckString(L, 11);
			XGSDK2.instance.SendJXXQReport(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8, arg9, arg10);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int onPayFinish(System.IntPtr L)
	{
		try
		{
			// Slot 1 must be a PayInfo object, the same type pay accepts.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			XGSDKEntity.PayInfo arg0 = (XGSDKEntity.PayInfo)LuaInterface.ToLua.CheckObject(L, 1, typeof(XGSDKEntity.PayInfo));
			XGSDK2.instance.onPayFinish(arg0);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int bindAccount(System.IntPtr L)
	{
		try
		{
			// One string argument, forwarded unchanged.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 1);
			XGSDK2.instance.bindAccount(arg0);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int toRoleJson(System.IntPtr L)
	{
		try
		{
			// Takes a RoleInfo object and pushes back the string built from it.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			XGSDKEntity.RoleInfo arg0 = (XGSDKEntity.RoleInfo)LuaInterface.ToLua.CheckObject(L, 1, typeof(XGSDKEntity.RoleInfo));
			System.String o = XGSDK2.instance.toRoleJson(arg0);
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int onAccountCreate(System.IntPtr L)
	{
		try
		{
			// Seven arguments, every one checked as a string, in slots 1 to 7.
			LuaInterface.ToLua.CheckArgsCount(L, 7);
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 1);
			System.String arg1 = LuaInterface.ToLua.CheckString(L, 2);
			System.String arg2 = LuaInterface.ToLua.CheckString(L, 3);
			System.String arg3 = LuaInterface.ToLua.CheckString(L, 4);
			System.String arg4 = LuaInterface.ToLua.CheckString(L, 5);
			System.String arg5 = LuaInterface.ToLua.CheckString(L, 6);
			System.String arg6 = LuaInterface.ToLua.CheckString(L, 7);
			XGSDK2.instance.onAccountCreate(arg0, arg1, arg2, arg3, arg4, arg5, arg6);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int getUserState(System.IntPtr L)
	{
		try
		{
			// Takes no arguments; the Int32 result is pushed with lua_pushinteger so scripts see a
			// Lua number.
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			System.Int32 o = XGSDK2.instance.getUserState();
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int getToken(System.IntPtr L)
	{
		try
		{
			// Takes no arguments and returns one string value.
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			System.String o = XGSDK2.instance.getToken();
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int addLocalNotification(System.IntPtr L)
	{
		try
		{
			// Nine numeric arguments, each read with luaL_checknumber and truncated to Int32 in
			// slot order, so 1.5 in any slot arrives as 1.
			LuaInterface.ToLua.CheckArgsCount(L, 9);
			System.Int32 arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			System.Int32 arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Int32 arg2 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			System.Int32 arg3 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			System.Int32 arg4 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
			System.Int32 arg5 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 6);
			System.Int32 arg6 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 7);
			System.Int32 arg7 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 8);
			System.Int32 arg8 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 9);
			XGSDK2.instance.addLocalNotification(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int setNoDisturbMode(System.IntPtr L)
	{
		try
		{
			// Four numeric arguments, each truncated to Int32 in slot order.
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			System.Int32 arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			System.Int32 arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Int32 arg2 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			System.Int32 arg3 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			XGSDK2.instance.setNoDisturbMode(arg0, arg1, arg2, arg3);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int setNotificaitonOnForeground(System.IntPtr L)
	{
		try
		{
			// One string argument; the Lua name matches the C# method spelling, so scripts must
			// use this exact spelling.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 1);
			XGSDK2.instance.setNotificaitonOnForeground(arg0);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int setResourcePackageName(System.IntPtr L)
	{
		try
		{
			// One string argument forwarded unchanged.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 1);
			XGSDK2.instance.setResourcePackageName(arg0);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int setPushCheck(System.IntPtr L)
	{
		try
		{
			// One string argument forwarded unchanged.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 1);
			XGSDK2.instance.setPushCheck(arg0);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int openWebActivity(System.IntPtr L)
	{
		try
		{
			// Five strings in slots 1 to 5, forwarded in order.
			LuaInterface.ToLua.CheckArgsCount(L, 5);
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 1);
			System.String arg1 = LuaInterface.ToLua.CheckString(L, 2);
			System.String arg2 = LuaInterface.ToLua.CheckString(L, 3);
			System.String arg3 = LuaInterface.ToLua.CheckString(L, 4);
			System.String arg4 = LuaInterface.ToLua.CheckString(L, 5);
			XGSDK2.instance.openWebActivity(arg0, arg1, arg2, arg3, arg4);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int exchangeGiftCode(System.IntPtr L)
	{
		try
		{
			// Five strings in slots 1 to 5, the same layout as openWebActivity.
			LuaInterface.ToLua.CheckArgsCount(L, 5);
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 1);
			System.String arg1 = LuaInterface.ToLua.CheckString(L, 2);
			System.String arg2 = LuaInterface.ToLua.CheckString(L, 3);
			System.String arg3 = LuaInterface.ToLua.CheckString(L, 4);
			System.String arg4 = LuaInterface.ToLua.CheckString(L, 5);
			XGSDK2.instance.exchangeGiftCode(arg0, arg1, arg2, arg3, arg4);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int sendCaptcha(System.IntPtr L)
	{
		try
		{
			// Slot 1 must be a BindMobileInfo object; the two functions after this accept the same
			// type in slot 1.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			XGSDKEntity.BindMobileInfo arg0 = (XGSDKEntity.BindMobileInfo)LuaInterface.ToLua.CheckObject(L, 1, typeof(XGSDKEntity.BindMobileInfo));
			XGSDK2.instance.sendCaptcha(arg0);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int bindMobile(System.IntPtr L)
	{
		try
		{
			// Two arguments: a BindMobileInfo object, then a string in slot 2.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			XGSDKEntity.BindMobileInfo arg0 = (XGSDKEntity.BindMobileInfo)LuaInterface.ToLua.CheckObject(L, 1, typeof(XGSDKEntity.BindMobileInfo));
			System.String arg1 = LuaInterface.ToLua.CheckString(L, 2);
			XGSDK2.instance.bindMobile(arg0, arg1);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int toBindMobileInfoJson(System.IntPtr L)
	{
		try
		{
			// Takes a BindMobileInfo object and returns the string built from it.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			XGSDKEntity.BindMobileInfo arg0 = (XGSDKEntity.BindMobileInfo)LuaInterface.ToLua.CheckObject(L, 1, typeof(XGSDKEntity.BindMobileInfo));
			System.String o = XGSDK2.instance.toBindMobileInfoJson(arg0);
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int onGameLoadResource(System.IntPtr L)
	{
		try
		{
			// Takes no arguments and returns nothing; the next three functions share this
			// contract.
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			XGSDK2.instance.onGameLoadResource();
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int onGameLoadConfig(System.IntPtr L)
	{
		try
		{
			// Same zero-argument, zero-result contract as onGameLoadResource.
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			XGSDK2.instance.onGameLoadConfig();
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int onOpenAnnouncement(System.IntPtr L)
	{
		try
		{
			// Zero arguments in, zero values out.
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			XGSDK2.instance.onOpenAnnouncement();
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int onCloseAnnouncement(System.IntPtr L)
	{
		try
		{
			// Zero arguments in, zero values out.
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			XGSDK2.instance.onCloseAnnouncement();
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int onNewUserMission(System.IntPtr L)
	{
		try
		{
			// One RoleInfo argument, the same contract as onCreateRole.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			XGSDKEntity.RoleInfo arg0 = (XGSDKEntity.RoleInfo)LuaInterface.ToLua.CheckObject(L, 1, typeof(XGSDKEntity.RoleInfo));
			XGSDK2.instance.onNewUserMission(arg0);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int onPrivateFunCodeUse(System.IntPtr L)
	{
		try
		{
			// Five arguments: a RoleInfo, then four strings; onPublicFunCodeUse below uses the
			// identical layout.
			LuaInterface.ToLua.CheckArgsCount(L, 5);
			XGSDKEntity.RoleInfo arg0 = (XGSDKEntity.RoleInfo)LuaInterface.ToLua.CheckObject(L, 1, typeof(XGSDKEntity.RoleInfo));
			System.String arg1 = LuaInterface.ToLua.CheckString(L, 2);
			System.String arg2 = LuaInterface.ToLua.CheckString(L, 3);
			System.String arg3 = LuaInterface.ToLua.CheckString(L, 4);
			System.String arg4 = LuaInterface.ToLua.CheckString(L, 5);
			XGSDK2.instance.onPrivateFunCodeUse(arg0, arg1, arg2, arg3, arg4);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int onPublicFunCodeUse(System.IntPtr L)
	{
		try
		{
			// Same RoleInfo-plus-four-strings layout as onPrivateFunCodeUse.
			LuaInterface.ToLua.CheckArgsCount(L, 5);
			XGSDKEntity.RoleInfo arg0 = (XGSDKEntity.RoleInfo)LuaInterface.ToLua.CheckObject(L, 1, typeof(XGSDKEntity.RoleInfo));
			System.String arg1 = LuaInterface.ToLua.CheckString(L, 2);
			System.String arg2 = LuaInterface.ToLua.CheckString(L, 3);
			System.String arg3 = LuaInterface.ToLua.CheckString(L, 4);
			System.String arg4 = LuaInterface.ToLua.CheckString(L, 5);
			XGSDK2.instance.onPublicFunCodeUse(arg0, arg1, arg2, arg3, arg4);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int hasPackedChannel(System.IntPtr L)
	{
		try
		{
			// Takes no arguments and returns a Lua boolean.
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			System.Boolean o = XGSDK2.instance.hasPackedChannel();
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int openXgQuestionnaire(System.IntPtr L)
	{
		try
		{
			// Takes no arguments and returns nothing.
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			XGSDK2.instance.openXgQuestionnaire();
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_API_VERSION(System.IntPtr L)
	{
		try
		{
			// Unlike the method bindings, the getter does no count check, because ToLua calls it
			// on property reads of XGSDK2.instance.API_VERSION.
			LuaInterface.LuaDLL.lua_pushstring(L, XGSDK2.instance.API_VERSION);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_API_VERSION(System.IntPtr L)
	{
		try
		{
			// The new value is read from stack slot 2; slot 1 is not read here. A non-string value
			// raises an argument error and leaves API_VERSION unchanged, because the assignment
			// below never runs.
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
			XGSDK2.instance.API_VERSION = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
