using System.Collections.Generic;

namespace LS.Models.Helpdesk
{
    /// <summary>GetToStringPropertyNames/GetToStringPropertyValues, which the cache viewers call, for the helpdesk models
    /// that do not derive from CacheModel (their public fields, by reflection, as CacheModelText gives them); one class
    /// a model, as the lowered static members of two blocks would clash.</summary>
    public static class AgentCacheViewMembers
    {
        extension(Agent item)
        {
            public static List<string> GetToStringPropertyNames() => CacheModelText.Names(typeof(Agent));
            public List<string> GetToStringPropertyValues() => CacheModelText.Values(item);
        }
    }

    public static class ClientCacheViewMembers
    {
        extension(Client item)
        {
            public static List<string> GetToStringPropertyNames() => CacheModelText.Names(typeof(Client));
            public List<string> GetToStringPropertyValues() => CacheModelText.Values(item);
        }
    }

    public static class EventTypeCacheViewMembers
    {
        extension(EventType item)
        {
            public static List<string> GetToStringPropertyNames() => CacheModelText.Names(typeof(EventType));
            public List<string> GetToStringPropertyValues() => CacheModelText.Values(item);
        }
    }

    public static class HDShortcutCacheViewMembers
    {
        extension(HDShortcut item)
        {
            public static List<string> GetToStringPropertyNames() => CacheModelText.Names(typeof(HDShortcut));
            public List<string> GetToStringPropertyValues() => CacheModelText.Values(item);
        }
    }
}
