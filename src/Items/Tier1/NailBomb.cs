/*
 * Binds the nail bomb item's settings for two modes chosen by a switch: dropping a bomb when one
 * hit is heavy enough, or dropping one on a timer. The threshold belongs to the first mode and the
 * delay to the second, while the remaining values describe the nails themselves.
 */
using BepInEx.Configuration;

namespace Aetherium.Items.Tier1
{
    public class NailBomb : ItemBase<NailBomb>
    {
        /// <summary>
        /// Written to the file as False or True; the invariant-culture parse reads either back, so
        /// the default round-trips.
        /// </summary>
        public static bool UseAlternateImplementation;
        public static float PercentDamageThresholdRequiredToActivate;
        public static float NailBombDropDelay;
        public static float DurationPercentageReducedByWithAdditionalStacks;
        public static float PercentDamagePerNailInNailBomb;
        public static float PercentDamageBonusOfAdditionalStacks;
        /// <summary>
        /// A nail count held as a float; a fractional value in the file is read as written.
        /// </summary>
        public static float AmountOfNailsPerNailBomb;

        protected override void CreateConfig(ConfigFile config)
        {
            UseAlternateImplementation = config.Bind(ConfigSection, nameof(UseAlternateImplementation), false, "Drop nail bombs on an interval instead of on heavy hits.").Value;
            PercentDamageThresholdRequiredToActivate = config.Bind(ConfigSection, nameof(PercentDamageThresholdRequiredToActivate), 0.25f, "Share of max health one hit must deal to drop a nail bomb.").Value;
            NailBombDropDelay = config.Bind(ConfigSection, nameof(NailBombDropDelay), 2f, "Seconds between nail bombs in the alternate implementation.").Value;
            DurationPercentageReducedByWithAdditionalStacks = config.Bind(ConfigSection, nameof(DurationPercentageReducedByWithAdditionalStacks), 0.5f, "Drop interval reduction per further copy, hyperbolic.").Value;
            PercentDamagePerNailInNailBomb = config.Bind(ConfigSection, nameof(PercentDamagePerNailInNailBomb), 0.3f, "Damage per nail, as a fraction of base damage.").Value;
            PercentDamageBonusOfAdditionalStacks = config.Bind(ConfigSection, nameof(PercentDamageBonusOfAdditionalStacks), 0.1f, "Nail damage bonus per further copy, as a fraction.").Value;
            AmountOfNailsPerNailBomb = config.Bind(ConfigSection, nameof(AmountOfNailsPerNailBomb), 40f, "Nails in one nail bomb.").Value;
        }
    }
}
