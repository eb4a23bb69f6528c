// Stand-in for the sign-in and payment SDK: every member the Lua wrap calls. Each call logs its name
// and arguments; queries answer as an SDK with nobody signed in, and pay answers unpaid.
using System.Text.Json;
using UnityEngine;
using XGSDKEntity;

namespace XGSDKEntity
{
    public class PayInfo
    {
    }

    public class RoleInfo
    {
    }

    public class ShareInfo
    {
    }

    public class BindMobileInfo
    {
    }
}

namespace XGSDK2
{
    public class instance
    {
        public static string API_VERSION = "2.0";

        static void Log(string name, params object[] args)
        {
            Debug.Log(string.Format("XGSDK2.instance.{0}({1})", name, string.Join(", ", args)));
        }

        public static string callXGMethod(string method, string param, string callback) { Log("callXGMethod", method, param, callback); return ""; }
        public static void setCallback() { Log("setCallback"); }
        public static void login(string customParams) { Log("login", customParams); }
        public static void pay(PayInfo payInfo) { Log("pay", payInfo); Debug.Log("XGSDK2.instance.pay: unpaid"); }
        public static void logout(string customParams) { Log("logout", customParams); }
        public static void exit(string customParams) { Log("exit", customParams); }
        public static string getChannelId() { Log("getChannelId"); return ""; }
        public static void openUserCenter(string customParams) { Log("openUserCenter", customParams); }
        public static void switchAccount(string customParams) { Log("switchAccount", customParams); }
        public static void onCreateRole(RoleInfo role) { Log("onCreateRole", role); }
        public static void onEnterGame(RoleInfo role) { Log("onEnterGame", role); }
        public static void onRoleLevelup(RoleInfo role) { Log("onRoleLevelup", role); }
        public static bool isMethodSupport(string methodName) { Log("isMethodSupport", methodName); return false; }
        public static void releaseResource(string customParams) { Log("releaseResource", customParams); }
        public static void xgShare(ShareInfo info) { Log("xgShare", info); }
        public static void openXgShare(ShareInfo info) { Log("openXgShare", info); }
        public static void xgShareViaChannel(ShareInfo info) { Log("xgShareViaChannel", info); }
        public static string toShareInfoJson(ShareInfo info) { Log("toShareInfoJson", info); return JsonSerializer.Serialize(info); }
        public static void xgFeedBack(string a, string b, string c) { Log("xgFeedBack", a, b, c); }
        public static void onMissionBegin(RoleInfo role, string a, string b, int c, int d, string e) { Log("onMissionBegin", role, a, b, c, d, e); }
        public static void onMissionSuccess(RoleInfo role, string a, string b, int c, int d, string e) { Log("onMissionSuccess", role, a, b, c, d, e); }
        public static void onMissionFail(RoleInfo role, string a, string b, int c, int d, string e) { Log("onMissionFail", role, a, b, c, d, e); }
        public static void onVirtualCurrencyPurchase(RoleInfo role, int a, string b, string c, string d, int e) { Log("onVirtualCurrencyPurchase", role, a, b, c, d, e); }
        public static void onVirtualCurrencyReward(RoleInfo role, string a, int b, string c, string d, string e, int f, string g) { Log("onVirtualCurrencyReward", role, a, b, c, d, e, f, g); }
        public static void onVirtualCurrencyConsume(RoleInfo role, string a, int b, string c, string d, int e, int f, string g) { Log("onVirtualCurrencyConsume", role, a, b, c, d, e, f, g); }
        public static void onEvent(RoleInfo role, string a, string b, int c, string d) { Log("onEvent", role, a, b, c, d); }
        public static void SendJXXQReport(string a, string b, string c, string d, string e, string f, string g, string h, string i, int j, string k) { Log("SendJXXQReport", a, b, c, d, e, f, g, h, i, j, k); }
        public static void onPayFinish(PayInfo payInfo) { Log("onPayFinish", payInfo); }
        public static void bindAccount(string customParams) { Log("bindAccount", customParams); }
        public static string toRoleJson(RoleInfo role) { Log("toRoleJson", role); return JsonSerializer.Serialize(role); }
        public static void onAccountCreate(string a, string b, string c, string d, string e, string f, string g) { Log("onAccountCreate", a, b, c, d, e, f, g); }
        public static int getUserState() { Log("getUserState"); return 0; }
        public static string getToken() { Log("getToken"); return ""; }
        public static void addLocalNotification(int a, int b, int c, int d, int e, int f, int g, int h, int i) { Log("addLocalNotification", a, b, c, d, e, f, g, h, i); }
        public static void setNoDisturbMode(int a, int b, int c, int d) { Log("setNoDisturbMode", a, b, c, d); }
        public static void setNotificaitonOnForeground(string value) { Log("setNotificaitonOnForeground", value); }
        public static void setResourcePackageName(string name) { Log("setResourcePackageName", name); }
        public static void setPushCheck(string value) { Log("setPushCheck", value); }
        public static void openWebActivity(string a, string b, string c, string d, string e) { Log("openWebActivity", a, b, c, d, e); }
        public static void exchangeGiftCode(string a, string b, string c, string d, string e) { Log("exchangeGiftCode", a, b, c, d, e); }
        public static void sendCaptcha(BindMobileInfo info) { Log("sendCaptcha", info); }
        public static void bindMobile(BindMobileInfo info, string captcha) { Log("bindMobile", info, captcha); }
        public static string toBindMobileInfoJson(BindMobileInfo info) { Log("toBindMobileInfoJson", info); return JsonSerializer.Serialize(info); }
        public static void onGameLoadResource() { Log("onGameLoadResource"); }
        public static void onGameLoadConfig() { Log("onGameLoadConfig"); }
        public static void onOpenAnnouncement() { Log("onOpenAnnouncement"); }
        public static void onCloseAnnouncement() { Log("onCloseAnnouncement"); }
        public static void onNewUserMission(RoleInfo role) { Log("onNewUserMission", role); }
        public static void onPrivateFunCodeUse(RoleInfo role, string a, string b, string c, string d) { Log("onPrivateFunCodeUse", role, a, b, c, d); }
        public static void onPublicFunCodeUse(RoleInfo role, string a, string b, string c, string d) { Log("onPublicFunCodeUse", role, a, b, c, d); }
        public static bool hasPackedChannel() { Log("hasPackedChannel"); return false; }
        public static void openXgQuestionnaire() { Log("openXgQuestionnaire"); }
    }
}
