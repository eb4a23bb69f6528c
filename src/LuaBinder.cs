/// <summary>
/// Calls ViewWrap.Register under the unnamed module and XGSDK2_instanceWrap.Register inside nested
/// module XGSDK2, closing both in reverse order.
/// </summary>
public static class LuaBinder
{
    public static void Bind(LuaInterface.LuaState L)
    {
        L.BeginModule(null);
        ViewWrap.Register(L);
        L.BeginModule("XGSDK2");
        XGSDK2_instanceWrap.Register(L);
        L.EndModule();
        L.EndModule();
    }
}
