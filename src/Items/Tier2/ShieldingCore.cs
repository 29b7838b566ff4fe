/*
 * Binds the core's armor while shielded, a base grant plus a flat amount per further copy, and the
 * shield it grants from max health.
 */
using BepInEx.Configuration;

namespace Aetherium.Items.Tier2
{
    public class ShieldingCore : ItemBase<ShieldingCore>
    {
        public static float BaseShieldingCoreArmorGrant;
        public static float AdditionalShieldingCoreArmorGrant;
        public static float BaseGrantShieldMultiplier;

        protected override void CreateConfig(ConfigFile config)
        {
            BaseShieldingCoreArmorGrant = config.Bind(ConfigSection, nameof(BaseShieldingCoreArmorGrant), 15f, "Armor while shielded with one copy.").Value;
            // Linear by the descriptions: three copies read as 15 + 2 × 10 = 35 armor.
            AdditionalShieldingCoreArmorGrant = config.Bind(ConfigSection, nameof(AdditionalShieldingCoreArmorGrant), 10f, "Armor added per further copy.").Value;
            BaseGrantShieldMultiplier = config.Bind(ConfigSection, nameof(BaseGrantShieldMultiplier), 0.04f, "Shield granted, as a fraction of max health.").Value;
        }
    }
}
