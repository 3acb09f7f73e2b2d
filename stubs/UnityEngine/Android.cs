// Stand-in for Unity's bridge to the Android device's Java classes: each Java object records the
// calls made on it (builder calls answer the object itself), a static string field answers its name,
// an int field the device's value, and an activity's startActivity prints the intent it was given.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class AndroidJavaObject
    {
        readonly string made;
        readonly List<string> calls = new List<string>();

        public AndroidJavaObject(string className, params object[] args)
        {
            made = args.Length == 0 ? className : className + "(" + string.Join(", ", args) + ")";
        }

        public T Call<T>(string methodName, params object[] args)
        {
            Call(methodName, args);
            return this is T self ? self : default;
        }

        public void Call(string methodName, params object[] args)
        {
            calls.Add(methodName + "(" + string.Join(", ", args) + ")");
            if (methodName == "startActivity") Console.WriteLine("Intent started: " + args[0]);
        }

        public override string ToString() => made + string.Concat(calls.Select(c => " ." + c));
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        readonly string className;
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>
        {
            ["android.content.Intent.FLAG_GRANT_READ_URI_PERMISSION"] = 1,
        };

        public AndroidJavaClass(string className) : base(className)
        {
            this.className = className;
        }

        public T GetStatic<T>(string fieldName) =>
            (T)(typeof(T) == typeof(string) ? className + "." + fieldName
                : typeof(T) == typeof(int) ? ints[className + "." + fieldName] : (object)new AndroidJavaObject(className + "." + fieldName));

        public T CallStatic<T>(string methodName, params object[] args) => (T)(object)new AndroidJavaObject(className + "." + methodName, args);
    }
}
