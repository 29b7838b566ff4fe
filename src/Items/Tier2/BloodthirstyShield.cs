/*
 * Binds the shield item's restore-on-kill settings: a share with one copy, a diminishing rate for
 * further copies, a ceiling that share approaches, and the shield granted from max health.
 */
using BepInEx.Configuration;

namespace Aetherium.Items.Tier2
{
    public class BloodthirstyShield : ItemBase<BloodthirstyShield>
    {
        public static float ShieldPercentageRestoredPerKill;
        public static float AdditionalShieldPercentageRestoredPerKillDiminishing;
        public static float MaximumPercentageShieldRestoredPerKill;
        public static float BaseGrantShieldMultiplier;

        protected override void CreateConfig(ConfigFile config)
        {
            ShieldPercentageRestoredPerKill = config.Bind(ConfigSection, nameof(ShieldPercentageRestoredPerKill), 0.1f, "Share of shield restored per kill with one copy.").Value;
            // A rate, not a share; by the descriptions, further copies move the restored share
            // from 0.1 toward the 0.5 ceiling at this rate.
            AdditionalShieldPercentageRestoredPerKillDiminishing = config.Bind(ConfigSection, nameof(AdditionalShieldPercentageRestoredPerKillDiminishing), 0.5f, "Diminishing rate toward the maximum per further copy.").Value;
            MaximumPercentageShieldRestoredPerKill = config.Bind(ConfigSection, nameof(MaximumPercentageShieldRestoredPerKill), 0.5f, "Largest share of shield restored per kill.").Value;
            BaseGrantShieldMultiplier = config.Bind(ConfigSection, nameof(BaseGrantShieldMultiplier), 0.04f, "Shield granted, as a fraction of max health.").Value;
        }
    }
}
