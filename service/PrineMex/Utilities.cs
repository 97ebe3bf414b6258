// General helpers that part 082 calls: database value conversion, strings, settings, enum descriptions, URLs,
// collections and the clock.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Linq;
using System.Security;
using System.Text.RegularExpressions;
using PrineMex.Utilities.Data;

namespace PrineMex.Utilities
{
    public static class Utils
    {
        public static int FixDbNullInt(object value) => value == null || value is DBNull ? 0 : Convert.ToInt32(value);

        public static DateTime? FixDbNullNullableDateTime(object value) => value == null || value is DBNull ? (DateTime?)null : Convert.ToDateTime(value);

        public static T FixDbNull<T>(object value) => value == null || value is DBNull ? default : (T)value;
    }

    public static class MyStrings
    {
        public static SecureString StringToSecureString(string text)
        {
            var secure = new SecureString();
            foreach (char c in text ?? string.Empty)
            {
                secure.AppendChar(c);
            }
            secure.MakeReadOnly();
            return secure;
        }

        public static string Left(string text, int length) => text == null || text.Length <= length ? text : text.Substring(0, length);
    }

    public static class ConfigurationReader
    {
        /// <summary>The appSetting of that name, else the default.</summary>
        public static string GetStringSetting(string name, string defaultValue) => ConfigurationManager.AppSettings[name] ?? defaultValue;
    }

    public static class EnumHelper
    {
        /// <summary>The value's [Description] text, else its name.</summary>
        public static string GetDescription(Enum value)
        {
            var field = value.GetType().GetField(value.ToString());
            var attribute = field == null ? null : (DescriptionAttribute)Attribute.GetCustomAttribute(field, typeof(DescriptionAttribute));
            return attribute?.Description ?? value.ToString();
        }
    }

    /// <summary>The time of the database server, which stamps the scans.</summary>
    public interface IDateTimeService
    {
        DateTime GetDatabaseDateTime();
    }

    public class DateTimeService : IDateTimeService
    {
        private readonly IDB db;

        public DateTimeService(IDB db)
        {
            this.db = db;
        }

        public DateTime GetDatabaseDateTime() => Convert.ToDateTime(db.ExecuteScalar("SELECT GETDATE()"));
    }

    /// <summary>Reads the service's registry values; the warranty scanner takes one but reads none.</summary>
    public interface IRegistryManager
    {
    }

    public class RegistryManager : IRegistryManager
    {
    }
}

namespace PrineMex.Utilities.Strings
{
    public static class StringHelpers
    {
        public static readonly Regex DigitsOnlyRegex = new Regex(@"^\d+$");
    }

    public static class StringExtensions
    {
        public static bool CaseInsensitiveContains(this string text, string value) =>
            text != null && value != null && text.IndexOf(value, StringComparison.OrdinalIgnoreCase) >= 0;

        public static string Left(this string text, int length) => MyStrings.Left(text, length);
    }
}

namespace PrineMex.Utilities.URI
{
    public static class UriHelper
    {
        /// <summary>Puts https:// (or http:// when secure is false) before an address that names no protocol.</summary>
        public static string SetValidProtocolToUrl(string url, bool secure) =>
            Regex.IsMatch(url, @"^[a-z][a-z0-9+.-]*://", RegexOptions.IgnoreCase) ? url : (secure ? "https://" : "http://") + url;
    }
}

namespace PrineMex.Utilities.ELinq
{
    public static class ELinqExtensions
    {
        /// <summary>Adds each pair; an existing key is overwritten when overwrite is set, else kept.</summary>
        public static void AddRange<TKey, TValue>(this IDictionary<TKey, TValue> target, IDictionary<TKey, TValue> source, bool overwrite)
        {
            foreach (var pair in source)
            {
                if (overwrite || !target.ContainsKey(pair.Key))
                {
                    target[pair.Key] = pair.Value;
                }
            }
        }

        public static bool IsNullOrEmpty<T>(this IEnumerable<T> items) => items == null || !items.Any();
    }
}

namespace PrineMex.Utilities.Collections
{
    /// <summary>A first-in first-out queue with a number of priority levels: Dequeue takes from the highest level
    /// (0) first.</summary>
    public class PriorityQueue<T> : IEnumerable<T>
    {
        private readonly Queue<T>[] levels;

        public PriorityQueue(int levelCount)
        {
            levels = Enumerable.Range(0, Math.Max(1, levelCount)).Select(_ => new Queue<T>()).ToArray();
        }

        public int Count => levels.Sum(l => l.Count);

        public void Enqueue(T item, int priority = 0) => levels[priority].Enqueue(item);

        public T Dequeue() => levels.First(l => l.Count > 0).Dequeue();

        public void Clear()
        {
            foreach (var level in levels)
            {
                level.Clear();
            }
        }

        public IEnumerator<T> GetEnumerator() => levels.SelectMany(l => l).GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
