// Plays the host's part for the plug-in: the game's skill assets, the loader that finds and
// starts the plug-in as BepInEx and Unity would, and the game's skill tooltip.
using System;
using System.Collections.Generic;
using System.Reflection;
using BepInEx;
using R2API.Utils;
using RoR2;
using RoR2.Skills;
using UnityEngine.AddressableAssets;

namespace Example
{
    public static class Program
    {
        /// <summary>As the game: puts the mage's two primary skills into the catalog.</summary>
        public static (SkillDef fire, SkillDef lightning) StartGame()
        {
            var fire = new SkillDef { attackSpeedBuffsRestockSpeed = true, keywordTokens = new[] { "KEYWORD_IGNITE", "KEYWORD_AGILE" }, skillDescriptionToken = "MAGE_PRIMARY_FIRE_DESCRIPTION" };
            var lightning = new SkillDef { attackSpeedBuffsRestockSpeed = true, keywordTokens = new[] { "KEYWORD_AGILE" }, skillDescriptionToken = "MAGE_PRIMARY_LIGHTNING_DESCRIPTION" };
            Addressables.Catalog["RoR2/Base/Mage/MageBodyFireFirebolt.asset"] = fire;
            Addressables.Catalog["RoR2/Base/Mage/MageBodyFireLightningBolt.asset"] = lightning;
            return (fire, lightning);
        }

        /// <summary>As BepInEx and Unity: creates each plug-in class of the plug-in's assembly and runs its Awake.</summary>
        public static List<BaseUnityPlugin> LoadPlugins()
        {
            var plugins = new List<BaseUnityPlugin>();
            foreach (var type in Assembly.Load("Plugin").GetTypes())
            {
                var info = type.GetCustomAttribute<BepInPlugin>();
                if (info == null) continue;
                var network = type.GetCustomAttribute<NetworkCompatibility>();
                Console.WriteLine($"{info.GUID} {info.Name} {info.Version}: {network?.CompatibilityLevel}, {network?.VersionStrictness}");
                var plugin = (BaseUnityPlugin)Activator.CreateInstance(type);
                type.GetMethod("Awake", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(plugin, null);
                plugins.Add(plugin);
            }
            return plugins;
        }

        public static void Main(string[] args)
        {
            var (fire, lightning) = StartGame();
            LoadPlugins();
            var languages = args.Length > 0 ? args : new[] { "en" };
            foreach (var (name, skill) in new[] { ("fire bolt", fire), ("lightning bolt", lightning) })
            {
                Console.WriteLine($"{name}: restock with attack speed {skill.attackSpeedBuffsRestockSpeed}, keywords [{string.Join(", ", skill.keywordTokens)}], description {skill.skillDescriptionToken}");
                foreach (var language in languages)
                {
                    Console.WriteLine($"  {language}: {Language.GetString(skill.skillDescriptionToken, language)}");
                }
            }
        }
    }
}
