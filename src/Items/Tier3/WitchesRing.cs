/*
 * Binds the ring's trigger threshold, a share of max health that one hit must deal, and its
 * cooldown with a hyperbolic reduction per further copy.
 */
using BepInEx.Configuration;

namespace Aetherium.Items.Tier3
{
    public class WitchesRing : ItemBase<WitchesRing>
    {
        public static float WitchesRingTriggerThreshold;
        public static float BaseCooldownDuration;
        public static float AdditionalCooldownReduction;

        protected override void CreateConfig(ConfigFile config)
        {
            // A fraction of max health, so 0.05 is 5%.
            WitchesRingTriggerThreshold = config.Bind(ConfigSection, nameof(WitchesRingTriggerThreshold), 0.05f, "Share of max health one hit must deal to trigger the ring.").Value;
            // The key is the field's name via nameof, so renaming the field leaves the old entry
            // unread and writes this default anew.
            BaseCooldownDuration = config.Bind(ConfigSection, nameof(BaseCooldownDuration), 10f, "Cooldown with one copy, in seconds.").Value;
            AdditionalCooldownReduction = config.Bind(ConfigSection, nameof(AdditionalCooldownReduction), 0.25f, "Hyperbolic cooldown reduction per further copy.").Value;
        }
    }
}
