// Stand-in for Unity's Java player class on Android: the current activity, and messages from Java
// to a GameObject's method, delivered through GameObject.Find and SendMessage.
using UnityEngine;

namespace com.unity3d.player
{
    public class UnityPlayer
    {
        public static AndroidJavaObject currentActivity = new AndroidJavaObject("android.app.Activity");

        public static void UnitySendMessage(string gameObjectName, string methodName, string message)
        {
            GameObject.Find(gameObjectName).SendMessage(methodName, message);
        }
    }
}
