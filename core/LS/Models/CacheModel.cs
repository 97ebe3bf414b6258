using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace LS.Models
{
    /// <summary>What the cache viewers (~/configuration/Cache/*.aspx, ~/Cache/*.aspx) show of a cached item: its public
    /// fields and properties, in declaration order, as names, values and as ToString text (one "Name: value" a line).</summary>
    public static class CacheModelText
    {
        private static IEnumerable<MemberInfo> Members(Type type)
        {
            return type.GetMembers(BindingFlags.Public | BindingFlags.Instance)
                .Where(m => m is FieldInfo || (m is PropertyInfo p && p.GetIndexParameters().Length == 0))
                .OrderBy(m => m.MetadataToken);
        }

        public static List<string> Names(Type type, params string[] except)
        {
            return Members(type).Select(m => m.Name).Where(n => !except.Contains(n)).ToList();
        }

        public static List<string> Values(object item)
        {
            return Members(item.GetType()).Select(m => Format(m is FieldInfo f ? f.GetValue(item) : ((PropertyInfo)m).GetValue(item, null))).ToList();
        }

        public static string Describe(object item)
        {
            var names = Names(item.GetType());
            var values = Values(item);
            return string.Join("\n", names.Select((n, i) => n + ": " + values[i]));
        }

        private static string Format(object value)
        {
            if (value == null) return "";
            if (value is string s) return s;
            if (value is IDictionary d) value = d.Values;
            if (value is IEnumerable e) return string.Join(", ", e.Cast<object>().Select(Format));
            return Convert.ToString(value);
        }
    }

    /// <summary>A cached item with what the cache viewers call: GetToStringPropertyNames (static),
    /// GetToStringPropertyValues and ToString, by reflection over its public members.</summary>
    public abstract class CacheModel<T> where T : CacheModel<T>
    {
        public static List<string> GetToStringPropertyNames(params string[] except)
        {
            return CacheModelText.Names(typeof(T), except);
        }

        public List<string> GetToStringPropertyValues()
        {
            return CacheModelText.Values(this);
        }

        public override string ToString()
        {
            return CacheModelText.Describe(this);
        }

        /// <summary>A copy that a page may change without touching the cached item.</summary>
        public T Clone()
        {
            return (T)MemberwiseClone();
        }
    }
}
