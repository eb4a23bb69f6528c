// The Unity player's part: creates the scene's GameObject "GameManager" with the start component,
// runs frames (about 30 a second) until a line is entered or standard input ends, then quits as
// Unity does. The working folder is the game's data folder (lua/Main.lua).
using System;
using System.Threading;
using System.Threading.Tasks;
using LuaFramework;
using UnityEngine;

GameObject go = new GameObject("GameManager");
go.AddComponent<GameManager>();
Task<string> enter = Task.Run(Console.In.ReadLine);
while (!enter.IsCompleted)
{
    go.SendMessage("Update");
    Thread.Sleep(33);
}
go.SendMessage("OnApplicationQuit");
go.SendMessage("OnDestroy");
