// Stand-in for the engine's script runtime: Boo.Lang.Runtime.RuntimeServices and UnityScript.Lang's Array and Extensions.
using System;
using System.Collections;
using System.Linq;

namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        // The script language's + on text.
        public static string op_Addition(string a, object b) { return a + Convert.ToString(b); }

        public static bool EqualityOperator(object a, object b)
        {
            if (a is UnityEngine.Object ua) return ua == b as UnityEngine.Object;
            if (b is UnityEngine.Object ub) return ub == a as UnityEngine.Object;
            return Equals(a, b);
        }
    }
}

namespace UnityScript.Lang
{
    // The script language's growable array.
    public class Array
    {
        readonly ArrayList items = new ArrayList();

        public Array() { }

        public Array(params object[] values)
        {
            foreach (object v in values)
                if (v is ICollection c && values.Length == 1) items.AddRange(c);
                else items.Add(v);
        }

        public int length { get { return items.Count; } }
        public object this[int index] { get { return items[index]; } }
        public void Push(object value) { items.Add(value); }
        public void Reverse() { items.Reverse(); }
        public System.Array ToBuiltin(Type type) { return items.ToArray(type); }
    }

    public static class Extensions
    {
        public static int get_length(System.Array a) { return a.Length; }
    }
}
