// Stand-in for the engine's script runtime: UnityScript.Lang's Array.
using System;
using System.Collections;
using System.Linq;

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
        /// <summary>
        /// Read only here, while the script language's Array can also be assigned by index.
        /// </summary>
        public object this[int index] { get { return items[index]; } }
        public void Push(object value) { items.Add(value); }
        public void Reverse() { items.Reverse(); }
        public System.Array ToBuiltin(Type type) { return items.ToArray(type); }
    }
}
