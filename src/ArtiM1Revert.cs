/*
 * Loads the Mage body's fire and lightning primary skill definitions when the plugin starts and
 * edits them in place. It clears their attackSpeedBuffsRestockSpeed flag and replaces their
 * keyword lists. When a config option is on, it also registers new description strings under two
 * new tokens for twelve languages and points both skills at those tokens. All work happens once,
 * inside Awake, and no state is kept afterwards.
 */
using BepInEx;
using BepInEx.Configuration;
using RoR2;
using RoR2.Skills;
using UnityEngine;
using UnityEngine.AddressableAssets;
using R2API;
using R2API.Utils;

namespace ArtiM1Revert
{
    /// <summary>
    /// The GUID, display name and version identify the plugin to BepInEx. The network attribute
    /// makes R2API require every player in a multiplayer session to run this mod at the same
    /// version.
    /// </summary>
    [BepInPlugin("com.Torrovio.ArtiM1Revert", "ArtiM1Revert", "1.0.1")]
    [NetworkCompatibility(CompatibilityLevel.EveryoneMustHaveMod, VersionStrictness.EveryoneNeedSameModVersion)]

    public class ArtiM1Revert : BaseUnityPlugin
    {
        //The Awake() method is run at the very start when the game is initialized.
        private void Awake()
        {
            //Set to true to replace the skill descriptions to match the changes.
            bool changeDescriptions = Config.Bind("General", "Modify Descriptions", true, "Modify skill descriptions to match the changes.").Value;

            //Read the skills from the addressable assets.
            var Arti_Primary_Fire = Addressables.LoadAssetAsync<SkillDef>("RoR2/Base/Mage/MageBodyFireFirebolt.asset").WaitForCompletion();
            // WaitForCompletion blocks until each asset has loaded, so the edits below act on the
            // loaded SkillDef objects before Awake returns. Because these are the shared asset
            // instances, every use of these skills sees the changes.
            var Arti_Primary_Lightning = Addressables.LoadAssetAsync<SkillDef>("RoR2/Base/Mage/MageBodyFireLightningBolt.asset").WaitForCompletion();

            // Both skills get the same flag change. As the field name states, their stock restock
            // timing is no longer tied to attack speed buffs.
            Arti_Primary_Fire.attackSpeedBuffsRestockSpeed = false;
            // This assigns a new array rather than appending to the old one, so the fire skill
            // ends up with exactly one keyword token, the ignite keyword.
            Arti_Primary_Fire.keywordTokens = new string[] { "KEYWORD_IGNITE" };
            Arti_Primary_Lightning.attackSpeedBuffsRestockSpeed = false;
            // An empty array, rather than a list with entries, leaves the lightning skill with no
            // keyword tokens at all.
            Arti_Primary_Lightning.keywordTokens = new string[] { };

            // The setting is read only once, at startup, so changing it in the config file takes
            // effect on the next launch. When it is false, no strings are registered and both
            // skills keep their existing description tokens.
            if (changeDescriptions)
            {
                //English
                LanguageAPI.Add("MAGE_PRIMARY_FIRE_DESCRIPTION_M1Revert", "<style=cIsDamage>Ignite</style>. Fire a bolt for <style=cIsDamage>280% damage</style> enemies. Hold up to 4.</style>", "en");
                // Each call stores one string for one token in one language. The same two tokens
                // are reused for all twelve language codes below, giving 24 registrations in
                // total.
                LanguageAPI.Add("MAGE_PRIMARY_LIGHTNING_DESCRIPTION_M1Revert", "Fire a bolt for <style=cIsDamage>280% damage</style> that <style=cIsDamage>explodes</style> in a small area. Hold up to 4.</style>", "en");

                //German
                LanguageAPI.Add("MAGE_PRIMARY_FIRE_DESCRIPTION_M1Revert", "<style=cIsDamage>Entzünden</style>. Verschieße ein Geschoss, das <style=cIsDamage>280\u00A0% Schaden</style> verursacht. Verschieße bis zu 4\u00A0Geschosse.</style>", "de");
                LanguageAPI.Add("MAGE_PRIMARY_LIGHTNING_DESCRIPTION_M1Revert", "Verschieße ein Geschoss, das <style=cIsDamage>280\u00A0% Schaden</style> verursacht und in einem kleinen Bereich <style=cIsDamage>explodiert</style>. Bis zu 4\u00A0Geschosse können verschossen werden.</style>", "de");

                //Spanish - Latin
                LanguageAPI.Add("MAGE_PRIMARY_FIRE_DESCRIPTION_M1Revert", "<style=cIsDamage>Incendia</style>. Dispara un rayo que inflige un <style=cIsDamage>280\u00A0% de daño</style> a los enemigos. Puedes acumular hasta 4</style>.", "es-419");
                // The Latin American and Spain Spanish entries carry identical text but are
                // registered under separate codes, so each locale finds its own string.
                LanguageAPI.Add("MAGE_PRIMARY_LIGHTNING_DESCRIPTION_M1Revert", "Dispara un rayo que inflige un <style=cIsDamage>280\u00A0% de daño</style> y <style=cIsDamage>explota</style> en un área pequeña. Puedes acumular hasta 4.</style>", "es-419");

                //Spanish - Spain
                LanguageAPI.Add("MAGE_PRIMARY_FIRE_DESCRIPTION_M1Revert", "<style=cIsDamage>Incendia</style>. Dispara un rayo que inflige un <style=cIsDamage>280\u00A0% de daño</style> a los enemigos. Puedes acumular hasta 4</style>.", "es-ES");
                LanguageAPI.Add("MAGE_PRIMARY_LIGHTNING_DESCRIPTION_M1Revert", "Dispara un rayo que inflige un <style=cIsDamage>280\u00A0% de daño</style> y <style=cIsDamage>explota</style> en un área pequeña. Puedes acumular hasta 4.</style>", "es-ES");

                //French
                LanguageAPI.Add("MAGE_PRIMARY_FIRE_DESCRIPTION_M1Revert", "<style=cIsDamage>Brûlure</style>. Tire un éclair infligeant <style=cIsDamage>280\u00A0% de dégâts</style> aux ennemis. Peut être lancé 4\u00A0fois.</style>", "FR");
                LanguageAPI.Add("MAGE_PRIMARY_LIGHTNING_DESCRIPTION_M1Revert", "Libère un éclair qui inflige <style=cIsDamage>280\u00A0% de dégâts</style> et <style=cIsDamage>explose</style> dans une zone réduite. Peut être lancé 4\u00A0fois.</style>", "FR");

                //Italian
                LanguageAPI.Add("MAGE_PRIMARY_FIRE_DESCRIPTION_M1Revert", "<style=cIsDamage>Incendia</style>. Spara un dardo per infliggere il <style=cIsDamage>280% di danni</style>. Ne contiene fino a 4.</style>", "IT");
                LanguageAPI.Add("MAGE_PRIMARY_LIGHTNING_DESCRIPTION_M1Revert", "Spara un dardo infliggendo il <style=cIsDamage>280% dei danni</style> che <style=cIsDamage>esplode</style> in una piccola area. Ne contiene fino a 4.</style>", "IT");

                //Japanese
                LanguageAPI.Add("MAGE_PRIMARY_FIRE_DESCRIPTION_M1Revert", "<style=cIsDamage>発火</style>。敵に<style=cIsDamage>280%のダメージ</style>を与える。最大所持数4。</style>", "ja");
                LanguageAPI.Add("MAGE_PRIMARY_LIGHTNING_DESCRIPTION_M1Revert", "<style=cIsDamage>280%のダメージ</style>で狭い範囲を<style=cIsDamage>爆破</style>する矢を放つ。最大所持数4。</style>", "ja");

                //Korean
                LanguageAPI.Add("MAGE_PRIMARY_FIRE_DESCRIPTION_M1Revert", "<style=cIsDamage>불을 붙입니다</style>. 적에게 <style=cIsDamage>280% 피해</style>를 입히는 화살을 발사합니다. 누르고 있으면 4개까지 충전됩니다.</style>", "ko");
                LanguageAPI.Add("MAGE_PRIMARY_LIGHTNING_DESCRIPTION_M1Revert", "작은 구역에서 <style=cIsDamage>폭발</style>하여 적에게 <style=cIsDamage>280%의 피해</style>를 입히는 화살을 발사합니다. 누르고 있으면 4개까지 충전됩니다.</style>", "ko");

                //Portuguese
                LanguageAPI.Add("MAGE_PRIMARY_FIRE_DESCRIPTION_M1Revert", "<style=cIsDamage>Incendiário</style>. Dispare um raio que causa <style=cIsDamage>280% de dano</style> aos inimigos. Máximo de 4.</style>", "pt-BR");
                LanguageAPI.Add("MAGE_PRIMARY_LIGHTNING_DESCRIPTION_M1Revert", "Dispare um raio que causa <style=cIsDamage>280% de dano</style> e <style=cIsDamage>explode</style> em uma pequena área. Máximo de 4.</style>", "pt-BR");

                //Russian
                LanguageAPI.Add("MAGE_PRIMARY_FIRE_DESCRIPTION_M1Revert", "<style=cIsDamage>Поджог</style>. Выпускает снаряд, наносящий <style=cIsDamage>280% урона</style>. Можно накопить до 4 снарядов.</style>", "RU");
                LanguageAPI.Add("MAGE_PRIMARY_LIGHTNING_DESCRIPTION_M1Revert", "Выпускает снаряд, который <style=cIsDamage>взрывается</style> и наносит <style=cIsDamage>280% урона</style> в небольшой области. Можно накопить до 4 снарядов.</style>", "RU");

                //Turkish
                LanguageAPI.Add("MAGE_PRIMARY_FIRE_DESCRIPTION_M1Revert", "<style=cIsDamage>Tutuşturur</style>. Düşmanlara <style=cIsDamage>%280 hasar</style> veren bir ok fırlat. En fazla 4 tane taşınabilir.</style>", "tr");
                LanguageAPI.Add("MAGE_PRIMARY_LIGHTNING_DESCRIPTION_M1Revert", "Küçük bir alanda <style=cIsDamage>patlayan</style> <style=cIsDamage>%280 hasarlık</style> bir ok fırlat. En fazla 4 tane taşınabilir.</style>", "tr");

                //Simplified Chinese
                LanguageAPI.Add("MAGE_PRIMARY_FIRE_DESCRIPTION_M1Revert", "<style=cIsDamage>点燃</style>。发射一道能量矢，对敌人造成<style=cIsDamage>280%的伤害</style>。最多可发射4次。</style>", "zh-CN");
                LanguageAPI.Add("MAGE_PRIMARY_LIGHTNING_DESCRIPTION_M1Revert", "发射一道能量矢，造成<style=cIsDamage>280%的伤害</style>并<style=cIsDamage>引爆</style>小片区域。最多发射4次。</style>", "zh-CN");

                // The registered strings only appear once the skill points at the new token. This
                // comes after all the registrations, so by the end of Awake the token has text in
                // every listed language.
                Arti_Primary_Fire.skillDescriptionToken = "MAGE_PRIMARY_FIRE_DESCRIPTION_M1Revert";
                // The lightning skill gets a separate token, so its explosion text stays distinct
                // from the fire skill's ignite text in every language.
                Arti_Primary_Lightning.skillDescriptionToken = "MAGE_PRIMARY_LIGHTNING_DESCRIPTION_M1Revert";
            }
        }
    }
}
