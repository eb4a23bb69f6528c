/*
 * Common base of the managers the facade stores; adds nothing to Base.
 */
namespace LuaFramework
{
    public class Manager : Base
    {
    }
}
