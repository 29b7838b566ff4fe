/*
 * Binds the magnet's pull force settings for two modes picked by a switch: the new one with a
 * starting and a per-copy multiplier, and the old one with the same pair held between a floor and
 * a ceiling.
 */
using BepInEx.Configuration;

namespace Aetherium.Items.TierLunar
{
    public class AlienMagnet : ItemBase<AlienMagnet>
    {
        public static bool UseOldFunctionality;
        public static float NewStartingForceMultiplier;
        public static float NewAdditionalForceMultiplier;
        public static float OldStartingForceMultiplier;
        public static float OldAdditionalForceMultiplier;
        public static float OldMinimumForceMultiplier;
        public static float OldMaximumForceMultiplier;

        protected override void CreateConfig(ConfigFile config)
        {
            // Both sets are bound whatever the switch says, so an enabled magnet writes all seven
            // keys to the file even when only one mode's values matter.
            UseOldFunctionality = config.Bind(ConfigSection, nameof(UseOldFunctionality), false, "Use the old clamped pull force.").Value;
            NewStartingForceMultiplier = config.Bind(ConfigSection, nameof(NewStartingForceMultiplier), 3f, "Pull force multiplier with one copy.").Value;
            NewAdditionalForceMultiplier = config.Bind(ConfigSection, nameof(NewAdditionalForceMultiplier), 1f, "Pull force multiplier added per further copy.").Value;
            OldStartingForceMultiplier = config.Bind(ConfigSection, nameof(OldStartingForceMultiplier), 6f, "Old mode: pull force multiplier with one copy.").Value;
            OldAdditionalForceMultiplier = config.Bind(ConfigSection, nameof(OldAdditionalForceMultiplier), 1f, "Old mode: pull force multiplier added per further copy.").Value;
            OldMinimumForceMultiplier = config.Bind(ConfigSection, nameof(OldMinimumForceMultiplier), 1f, "Old mode: smallest pull force multiplier.").Value;
            // With the defaults, the old multiplier reaches this ceiling at five copies, 6 + 4 × 1
            // = 10, and further copies stay at 10.
            OldMaximumForceMultiplier = config.Bind(ConfigSection, nameof(OldMaximumForceMultiplier), 10f, "Old mode: largest pull force multiplier.").Value;
        }
    }
}
