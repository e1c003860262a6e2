using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace RalnoZa
{
    /// <summary>
    /// A value under a name. It reads as its value where a T is wanted, and as a
    /// KeyValuePair; pairs sort by name.
    /// </summary>
    public class NameValuePair<T> : IComparable<NameValuePair<T>>
    {
        public NameValuePair(string name, T value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; set; }

        public string Key { get { return Name; } }

        public T Value { get; set; }

        public int CompareTo(NameValuePair<T> other)
        {
            return other == null ? 1 : string.Compare(Name, other.Name, StringComparison.Ordinal);
        }

        public static implicit operator T(NameValuePair<T> pair)
        {
            return pair == null ? default(T) : pair.Value;
        }

        public static implicit operator KeyValuePair<string, T>(NameValuePair<T> pair)
        {
            return new KeyValuePair<string, T>(pair.Name, pair.Value);
        }

        public override string ToString()
        {
            return Name;
        }
    }

    /// <summary>
    /// Named values in the order they were added, found by name or by index.
    /// </summary>
    public class NameValuePairCollection<T> : KeyedCollection<string, NameValuePair<T>>
    {
        public NameValuePairCollection() { }

        public NameValuePairCollection(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }

        public void Add(string name, T value)
        {
            Add(new NameValuePair<T>(name, value));
        }

        public void Add(NameValuePairCollection<T> pairs)
        {
            foreach (NameValuePair<T> pair in pairs)
                Add(pair.Name, pair.Value);
        }

        /// <summary>
        /// Sets the value under name, adding it when missing.
        /// </summary>
        public void SetValue(string name, T value)
        {
            if (Contains(name))
                this[name].Value = value;
            else
                Add(name, value);
        }

        public int IndexOfName(string name)
        {
            return Contains(name) ? IndexOf(this[name]) : -1;
        }

        public NameValuePair<T>[] ToArray()
        {
            NameValuePair<T>[] array = new NameValuePair<T>[Count];
            CopyTo(array, 0);
            return array;
        }

        protected override string GetKeyForItem(NameValuePair<T> item)
        {
            return item.Name;
        }
    }

    /// <summary>
    /// Values found by their key object, in the order they were added.
    /// </summary>
    public class KeyValuePairCollection<K, V> : KeyedCollection<K, KeyValuePair<K, V>>
    {
        public void Add(K key, V value)
        {
            Add(new KeyValuePair<K, V>(key, value));
        }

        /// <summary>
        /// The first pair holding value; a default pair (null key) when none does.
        /// </summary>
        public KeyValuePair<K, V> Find(V value)
        {
            foreach (KeyValuePair<K, V> pair in this)
            {
                if (EqualityComparer<V>.Default.Equals(pair.Value, value))
                    return pair;
            }
            return default(KeyValuePair<K, V>);
        }

        protected override K GetKeyForItem(KeyValuePair<K, V> item)
        {
            return item.Key;
        }
    }
}
