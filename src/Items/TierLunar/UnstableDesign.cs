/*
 * Binds the lunar chimera's boosts and its resummon cooldown. The descriptions give the boosts in
 * unit steps rather than fractions: tenths for damage, health and attack speed, and steps of 14%
 * for movement speed.
 */
using BepInEx.Configuration;

namespace Aetherium.Items.TierLunar
{
    public class UnstableDesign : ItemBase<UnstableDesign>
    {
        public static float LunarChimeraBaseDamageBoost;
        public static float LunarChimeraAdditionalDamageBoost;
        public static float LunarChimeraBaseHPBoost;
        public static float LunarChimeraBaseAttackSpeedBoost;
        public static float LunarChimeraBaseMovementSpeedBoost;
        public static float LunarChimeraResummonCooldownDuration;

        protected override void CreateConfig(ConfigFile config)
        {
            // In tenths, so the default 10 stands for a full 100% and each further copy's 5 adds
            // 50%; two copies read as 15 tenths, or 150%.
            LunarChimeraBaseDamageBoost = config.Bind(ConfigSection, nameof(LunarChimeraBaseDamageBoost), 10f, "Chimera damage boost with one copy, in tenths.").Value;
            LunarChimeraAdditionalDamageBoost = config.Bind(ConfigSection, nameof(LunarChimeraAdditionalDamageBoost), 5f, "Chimera damage boost added per further copy, in tenths.").Value;
            LunarChimeraBaseHPBoost = config.Bind(ConfigSection, nameof(LunarChimeraBaseHPBoost), 10f, "Chimera health boost per copy, in tenths.").Value;
            LunarChimeraBaseAttackSpeedBoost = config.Bind(ConfigSection, nameof(LunarChimeraBaseAttackSpeedBoost), 10f, "Chimera attack speed boost, in tenths.").Value;
            // Steps of 14%, so the default 2 reads as 28% per copy.
            LunarChimeraBaseMovementSpeedBoost = config.Bind(ConfigSection, nameof(LunarChimeraBaseMovementSpeedBoost), 2f, "Chimera movement speed boost per copy, in steps of 14%.").Value;
            LunarChimeraResummonCooldownDuration = config.Bind(ConfigSection, nameof(LunarChimeraResummonCooldownDuration), 10f, "Seconds before a chimera is summoned again.").Value;
        }
    }
}
