using LuaFramework;
using UnityEngine;

public class Base : MonoBehaviour
{
    /// <summary>
    /// The game's one facade.
    /// </summary>
    protected Facade facade
    {
        get { return Facade.Instance; }
    }
}
