/*
 * Stand-in for the BepInEx mod loader, which no registry serves; the README names it. It holds only
 * what the mod and the host example call: the plug-in base class with its logger and config file,
 * the plug-in attributes, the chainloader's list of loaded plug-ins, a console logger, and a config
 * file of `key = value` lines under `[section]` headers.
 */
using BepInEx.Configuration;
using BepInEx.Logging;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;

namespace BepInEx
{
    [AttributeUsage(AttributeTargets.Class)]
    public class BepInPlugin : Attribute
    {
        public string GUID { get; protected set; }

        public BepInPlugin(string GUID, string Name, string Version)
        {
            this.GUID = GUID;
        }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class BepInDependency : Attribute
    {
        public enum DependencyFlags
        {
            HardDependency = 1,
            SoftDependency = 2
        }

        public BepInDependency(string DependencyGUID, DependencyFlags Flags = DependencyFlags.HardDependency)
        {
        }
    }

    /// <summary>
    /// What the loader knows of a loaded plug-in; only its presence is read here.
    /// </summary>
    public class PluginInfo
    {
    }

    public abstract class BaseUnityPlugin : MonoBehaviour
    {
        protected ManualLogSource Logger { get; }

        public ConfigFile Config { get; }

        /// <summary>
        /// The config file is BepInEx/config/GUID.cfg under the working directory, the GUID taken
        /// from the class's BepInPlugin attribute.
        /// </summary>
        protected BaseUnityPlugin()
        {
            string guid = GetType().GetCustomAttribute<BepInPlugin>().GUID;
            Logger = new ManualLogSource(guid);
            Config = new ConfigFile(Path.Combine(Directory.GetCurrentDirectory(), "BepInEx", "config", guid + ".cfg"), true);
        }
    }
}

namespace BepInEx.Bootstrap
{
    public static class Chainloader
    {
        /// <summary>
        /// The loaded plug-ins by GUID; the host fills it.
        /// </summary>
        public static Dictionary<string, PluginInfo> PluginInfos { get; } = new Dictionary<string, PluginInfo>();
    }
}

namespace BepInEx.Logging
{
    public class ManualLogSource
    {
        public string SourceName { get; }

        public ManualLogSource(string sourceName)
        {
            SourceName = sourceName;
        }

        public void LogError(object data)
        {
            Console.WriteLine("[Error  : " + SourceName + "] " + data);
        }
    }
}

namespace BepInEx.Configuration
{
    public class ConfigEntry<T>
    {
        public T Value { get; set; }
    }

    public class ConfigFile
    {
        private readonly string configFilePath;

        // Sections in file order, each with its keys in order and their values as written.
        private readonly Dictionary<string, Dictionary<string, string>> sections = new Dictionary<string, Dictionary<string, string>>();

        public ConfigFile(string configPath, bool saveOnInit)
        {
            configFilePath = configPath;
            if (!File.Exists(configPath))
                return;

            Dictionary<string, string> section = null;
            foreach (string line in File.ReadAllLines(configPath).Select(l => l.Trim()))
            {
                if (line.StartsWith("[") && line.EndsWith("]"))
                    section = Section(line.Substring(1, line.Length - 2));
                else if (section != null && !line.StartsWith("#") && line.Contains('='))
                    section[line.Substring(0, line.IndexOf('=')).Trim()] = line.Substring(line.IndexOf('=') + 1).Trim();
            }
        }

        /// <summary>
        /// Reads the key's value from the file where it is there, else takes the default and
        /// writes it, so that a first start leaves a file to edit.
        /// </summary>
        public ConfigEntry<T> Bind<T>(string section, string key, T defaultValue, string description)
        {
            Dictionary<string, string> keys = Section(section);
            if (keys.TryGetValue(key, out string text))
                return new ConfigEntry<T> { Value = (T)Convert.ChangeType(text, typeof(T), CultureInfo.InvariantCulture) };

            keys[key] = Convert.ToString(defaultValue, CultureInfo.InvariantCulture);
            Save();
            return new ConfigEntry<T> { Value = defaultValue };
        }

        private Dictionary<string, string> Section(string name)
        {
            if (!sections.TryGetValue(name, out Dictionary<string, string> keys))
                sections[name] = keys = new Dictionary<string, string>();
            return keys;
        }

        private void Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(configFilePath));
            File.WriteAllLines(configFilePath, sections.SelectMany(section =>
                new[] { "[" + section.Key + "]" }.Concat(section.Value.Select(entry => entry.Key + " = " + entry.Value)).Append("")));
        }
    }
}
