// Stand-in for the Unity engine (assembly UnityEngine): the Android bridge. Every class gives the one
// stand-in activity, which records each call (name and arguments) and logs it; it never answers.
using System.Collections.Generic;

namespace UnityEngine
{
    public class AndroidJavaObject
    {
        /// <summary>
        /// The calls received, each as "name(arg, arg)".
        /// </summary>
        public readonly List<string> Calls = new List<string>();

        internal AndroidJavaObject()
        {
        }

        public void Call(string methodName, params object[] args)
        {
            string call = methodName + "(" + string.Join(", ", args) + ")";
            Calls.Add(call);
            Debug.Log("activity: " + call);
        }

        public T GetStatic<T>(string fieldName)
        {
            return (T)(object)Host.Activity;
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className)
        {
        }
    }
}
