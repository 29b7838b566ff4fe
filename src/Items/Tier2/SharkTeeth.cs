/*
 * Binds the teeth item's settings for delaying part of each hit as bleed: the share delayed with
 * one copy, the extra share further copies approach and the rate they approach it, the bleed
 * length, and an optional cleanse on hit.
 */
using BepInEx.Configuration;

namespace Aetherium.Items.Tier2
{
    public class SharkTeeth : ItemBase<SharkTeeth>
    {
        public static float BaseDamageSpreadPercentage;
        public static float MaxDamageSpreadPercentage;
        public static float AdditionalDamageSpreadPercentage;
        public static float DurationOfDamageSpread;
        public static bool EnableCleanseOnHit;
        public static float CleansePercentage;

        protected override void CreateConfig(ConfigFile config)
        {
            BaseDamageSpreadPercentage = config.Bind(ConfigSection, nameof(BaseDamageSpreadPercentage), 0.25f, "Share of damage delayed as bleed with one copy.").Value;
            // By the descriptions this is added on top of the base, so the delayed share heads
            // toward 0.25 + 0.75 = 1, all of the damage.
            MaxDamageSpreadPercentage = config.Bind(ConfigSection, nameof(MaxDamageSpreadPercentage), 0.75f, "Share of damage further copies approach on top of the base.").Value;
            AdditionalDamageSpreadPercentage = config.Bind(ConfigSection, nameof(AdditionalDamageSpreadPercentage), 0.25f, "Rate at which further copies approach that share.").Value;
            DurationOfDamageSpread = config.Bind(ConfigSection, nameof(DurationOfDamageSpread), 5f, "Seconds over which the delayed damage bleeds.").Value;
            EnableCleanseOnHit = config.Bind(ConfigSection, nameof(EnableCleanseOnHit), false, "Hitting an enemy cleanses part of the bleed.").Value;
            CleansePercentage = config.Bind(ConfigSection, nameof(CleansePercentage), 0.1f, "Share of bleed cleansed per hit.").Value;
        }
    }
}
