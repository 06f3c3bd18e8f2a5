// Stand-in for BepInEx, the mod loader that no registry here serves: the plug-in attribute,
// the plug-in base class and its config file, with only the members that the plug-in calls.
using System;
using System.Globalization;
using System.IO;
using IniParser;
using IniParser.Model;
using BepInEx.Configuration;

namespace BepInEx
{
    /// <summary>Marks a plug-in class and keeps its GUID, name and version for the loader.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class BepInPlugin : Attribute
    {
        public BepInPlugin(string guid, string name, string version)
        {
            GUID = guid;
            Name = name;
            Version = version;
        }

        public string GUID { get; }
        public string Name { get; }
        public string Version { get; }
    }

    public abstract class BaseUnityPlugin
    {
        /// <summary>The folder of the plug-ins' config files, as in a game's folder.</summary>
        public static string ConfigFolder = Path.Combine("BepInEx", "config");

        protected BaseUnityPlugin()
        {
            var plugin = (BepInPlugin)Attribute.GetCustomAttribute(GetType(), typeof(BepInPlugin));
            Config = new ConfigFile(Path.Combine(ConfigFolder, plugin.GUID + ".cfg"));
        }

        public ConfigFile Config { get; }
    }
}

namespace BepInEx.Configuration
{
    public class ConfigEntry<T>
    {
        public ConfigEntry(T value)
        {
            Value = value;
        }

        public T Value { get; }
    }

    public class ConfigFile
    {
        private readonly string path;

        public ConfigFile(string path)
        {
            this.path = path;
        }

        /// <summary>Reads the key's value from the file, or writes it there with its default.</summary>
        public ConfigEntry<T> Bind<T>(string section, string key, T defaultValue, string description)
        {
            var parser = new FileIniDataParser();
            parser.Parser.Configuration.CommentString = "#";
            var data = File.Exists(path) ? parser.ReadFile(path) : new IniData { Configuration = parser.Parser.Configuration };
            var text = data[section][key];
            if (text != null)
            {
                return new ConfigEntry<T>((T)Convert.ChangeType(text, typeof(T), CultureInfo.InvariantCulture));
            }
            data[section].AddKey(key, Convert.ToString(defaultValue, CultureInfo.InvariantCulture));
            data[section].GetKeyData(key).Comments.Add(" " + description);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            parser.WriteFile(path, data);
            return new ConfigEntry<T>(defaultValue);
        }
    }
}
