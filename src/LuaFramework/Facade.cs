/*
 * One shared instance, reached through Instance, so what GameManager registers is seen by every
 * later caller such as Util.CallMethod. A command runs synchronously on the caller's thread inside
 * SendMessageCommand; an unregistered name is ignored.
 */
using System;
using System.Collections.Generic;

namespace LuaFramework
{
    /// <summary>
    /// Runs the commands registered by name and holds the managers the game created.
    /// </summary>
    public class Facade
    {
        public static readonly Facade Instance = new Facade();

        readonly Dictionary<string, Action<IMessage>> m_Commands = new Dictionary<string, Action<IMessage>>();
        readonly Dictionary<Type, Manager> m_Managers = new Dictionary<Type, Manager>();

        public void RegisterCommand(string name, Action<IMessage> command)
        {
            // A second registration under the same name replaces the first.
            m_Commands[name] = command;
        }

        public void SendMessageCommand(string name, object body = null)
        {
            Action<IMessage> command;
            if (m_Commands.TryGetValue(name, out command))
            {
                command(new Message(name, body));
            }
        }

        public T AddManager<T>(T manager) where T : Manager
        {
            // The key is the type argument T, not the runtime type, so a manager added as a base
            // type is found only by that type.
            m_Managers[typeof(T)] = manager;
            return manager;
        }

        public T GetManager<T>() where T : Manager
        {
            Manager manager;
            m_Managers.TryGetValue(typeof(T), out manager);
            // Null when no manager was added under T.
            return (T)manager;
        }
    }
}
