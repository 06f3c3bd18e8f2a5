// Stand-in for R2API, the modding library that no registry here serves: language texts and the
// network compatibility attribute, with only the members that the plug-in calls.
using System;
using System.Collections.Generic;

namespace R2API
{
    public static class LanguageAPI
    {
        /// <summary>The texts registered so far, by language code and key.</summary>
        internal static readonly Dictionary<(string language, string key), string> Texts = new Dictionary<(string, string), string>();

        public static void Add(string key, string value, string language)
        {
            Texts[(language, key)] = value;
        }
    }
}

namespace R2API.Utils
{
    public enum CompatibilityLevel
    {
        EveryoneMustHaveMod
    }

    public enum VersionStrictness
    {
        EveryoneNeedSameModVersion
    }

    /// <summary>Tells the host which players must run the plug-in, and at which version.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class NetworkCompatibility : Attribute
    {
        public NetworkCompatibility(CompatibilityLevel compatibilityLevel, VersionStrictness versionStrictness)
        {
            CompatibilityLevel = compatibilityLevel;
            VersionStrictness = versionStrictness;
        }

        public CompatibilityLevel CompatibilityLevel { get; }
        public VersionStrictness VersionStrictness { get; }
    }
}
