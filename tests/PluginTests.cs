/*
 * Checks that the plugin declares it must be installed by every player at the same version, and
 * checks how it changes the fire and lightning skills. Each test calls StartGame before
 * LoadPlugins, so the plugin acts on the skills that StartGame returns.
 */
using System.IO;
using System.Linq;
using System.Reflection;
using BepInEx;
using R2API.Utils;
using RoR2;
using Xunit;
using static Example.Program;

namespace Tests
{
    // One class, so the tests run one after another: the catalog and the config folder are shared.
    public class PluginTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test starts with an empty temporary
        /// config folder and the plugin sees no config file.
        /// </summary>
        public PluginTests()
        {
            BaseUnityPlugin.ConfigFolder = Directory.CreateTempSubdirectory().FullName;
        }

        [Fact]
        public void LoaderFindsThePluginAndEveryoneNeedsItsVersion()
        {
            StartGame();
            var type = LoadPlugins().Single().GetType();
            Assert.False(string.IsNullOrEmpty(type.GetCustomAttribute<BepInPlugin>().GUID));
            var network = type.GetCustomAttribute<NetworkCompatibility>();
            Assert.Equal(CompatibilityLevel.EveryoneMustHaveMod, network.CompatibilityLevel);
            Assert.Equal(VersionStrictness.EveryoneNeedSameModVersion, network.VersionStrictness);
        }

        [Fact]
        public void WithNoConfigFileSkillsChangeAndGetNewDescriptions()
        {
            var (fire, lightning) = StartGame();
            LoadPlugins();
            Assert.False(fire.attackSpeedBuffsRestockSpeed);
            Assert.False(lightning.attackSpeedBuffsRestockSpeed);
            Assert.Equal(new[] { "KEYWORD_IGNITE" }, fire.keywordTokens);
            Assert.Empty(lightning.keywordTokens);
            Assert.StartsWith("<style=cIsDamage>Ignite</style>", Language.GetString(fire.skillDescriptionToken, "en"));
            Assert.StartsWith("Verschieße ein Geschoss", Language.GetString(lightning.skillDescriptionToken, "de"));
            // Single() requires that the first load wrote exactly one config file.
            Assert.Contains("Modify Descriptions = True", File.ReadAllText(Directory.GetFiles(BaseUnityPlugin.ConfigFolder).Single()));
        }

        [Fact]
        public void WithSettingOffDescriptionsStayAsTheGameHadThem()
        {
            StartGame();
            LoadPlugins();
            var file = Directory.GetFiles(BaseUnityPlugin.ConfigFolder).Single();
            // Every "= True" in the file becomes "= false", including Modify Descriptions, before
            // the second load reads the file.
            File.WriteAllText(file, File.ReadAllText(file).Replace("= True", "= false"));
            var (fire, lightning) = StartGame();
            LoadPlugins();
            // The restock change still applies with descriptions off, so that setting does not
            // control it.
            Assert.False(fire.attackSpeedBuffsRestockSpeed);
            Assert.Equal(new[] { "KEYWORD_IGNITE" }, fire.keywordTokens);
            Assert.Equal("MAGE_PRIMARY_FIRE_DESCRIPTION", fire.skillDescriptionToken);
            Assert.Equal("MAGE_PRIMARY_LIGHTNING_DESCRIPTION", lightning.skillDescriptionToken);
        }
    }
}
