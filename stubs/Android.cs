// Stand-in for Unity's bridge to the game's Android activity, whose ad, billing and sign-in SDKs are not rebuilt.
// Calls are printed. getAdSwitch and getDarkSwitch answer the AD_SWITCH and DARK_SWITCH environment variables
// (0 when unset). Billing (dark_pay, dark_payHuaWei, dark_payStar) answers unpaid: it never reports a purchase back.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class AndroidJavaObject : IDisposable
    {
        static readonly Dictionary<string, string> switches = new Dictionary<string, string>
        {
            { "getAdSwitch", "AD_SWITCH" },
            { "getDarkSwitch", "DARK_SWITCH" },
        };
        readonly string className;

        public AndroidJavaObject(string className, params object[] args)
        {
            this.className = className;
        }

        public void Call(string methodName, params object[] args)
        {
            Print(methodName, args);
        }

        public void CallStatic(string methodName, params object[] args)
        {
            Print(methodName, args);
        }

        public T CallStatic<T>(string methodName, params object[] args)
        {
            Print(methodName, args);
            string setting = switches.TryGetValue(methodName, out string name) ? Environment.GetEnvironmentVariable(name) : null;
            return (T)Convert.ChangeType(string.IsNullOrEmpty(setting) ? "0" : setting, typeof(T));
        }

        public T GetStatic<T>(string fieldName)
        {
            return (T)(object)new AndroidJavaObject(className + "." + fieldName);
        }

        public void Dispose() { }

        void Print(string methodName, object[] args)
        {
            Debug.Log("Android " + className + "." + methodName + "(" + string.Join(", ", args ?? new object[0]) + ")");
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className) { }
    }
}
