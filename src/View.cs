using LuaFramework;

public class View : Base
{
    /// <summary>
    /// Hands the message to OnMessage(name, body) of the Lua table named after this view's GameObject.
    /// </summary>
    public void OnMessage(IMessage message)
    {
        Util.CallMethod(gameObject.name, "OnMessage", message.Name, message.Body);
    }
}
