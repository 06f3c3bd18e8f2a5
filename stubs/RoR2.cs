// Plain stand-in for the game, which is not rebuilt here: the skill asset's fields that the
// plug-in sets, and the game's language lookup.
using R2API;

namespace RoR2
{
    public static class Language
    {
        /// <summary>The text registered for the token in that language, else the token itself.</summary>
        public static string GetString(string token, string language)
        {
            return LanguageAPI.Texts.TryGetValue((language, token), out var text) ? text : token;
        }
    }
}

namespace RoR2.Skills
{
    public class SkillDef
    {
        public bool attackSpeedBuffsRestockSpeed;
        public string[] keywordTokens;
        public string skillDescriptionToken;
    }
}
