// Stand-in for the device's Java side (AndroidJavaClass / AndroidJavaObject). No intent is sent:
// each call is printed with its arguments; a static string field answers its own name and an
// object result is a new stand-in object named for the call.
using System;
using System.Linq;

namespace UnityEngine
{
    public class AndroidJavaObject
    {
        readonly string className;
        public AndroidJavaObject(string className) { this.className = className; }

        public void Call(string method, params object[] args) { Print(method, args); }

        public T Call<T>(string method, params object[] args) { Print(method, args); return Result<T>(method); }

        public T GetStatic<T>(string field) { Console.WriteLine("Android: " + className + "." + field); return Result<T>(field); }

        public T CallStatic<T>(string method, params object[] args) { Print(method, args); return Result<T>(method); }

        void Print(string method, object[] args)
        {
            Console.WriteLine("Android: " + className + "." + method + "(" + string.Join(", ", args.Select(a => a is string ? "\"" + a + "\"" : a)) + ")");
        }

        static T Result<T>(string name)
        {
            if (typeof(T) == typeof(string)) return (T)(object)name;
            if (typeof(AndroidJavaObject).IsAssignableFrom(typeof(T))) return (T)(object)new AndroidJavaObject(name);
            return default(T);
        }

        public override string ToString() { return className; }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className) { }
    }
}
