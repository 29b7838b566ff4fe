/*
 * Binds the void heart's implosion: its damage multiple, a radius that grows per further copy, the
 * health share below which it triggers, which grows per copy up to a cap, and the cooldown before
 * it can trigger again.
 */
using BepInEx.Configuration;

namespace Aetherium.Items.TierLunar
{
    public class Voidheart : ItemBase<Voidheart>
    {
        public static float VoidImplosionDamageMultiplier;
        public static float VoidImplosionBaseRadius;
        public static float VoidImplosionAdditionalRadius;
        public static float VoidHeartBaseTickingTimeBombHealthThreshold;
        public static float VoidHeartAdditionalTickingTimeBombHealthThreshold;
        public static float VoidHeartMaxTickingTimeBombHealthThreshold;
        public static float VoidHeartCooldownDebuffDuration;

        protected override void CreateConfig(ConfigFile config)
        {
            VoidImplosionDamageMultiplier = config.Bind(ConfigSection, nameof(VoidImplosionDamageMultiplier), 1.2f, "Implosion damage, as a multiple of base damage.").Value;
            VoidImplosionBaseRadius = config.Bind(ConfigSection, nameof(VoidImplosionBaseRadius), 15f, "Implosion radius with one copy, in meters.").Value;
            // Linear: three copies read as 15 + 2 × 7.5 = 30 meters.
            VoidImplosionAdditionalRadius = config.Bind(ConfigSection, nameof(VoidImplosionAdditionalRadius), 7.5f, "Implosion radius added per further copy, in meters.").Value;
            VoidHeartBaseTickingTimeBombHealthThreshold = config.Bind(ConfigSection, nameof(VoidHeartBaseTickingTimeBombHealthThreshold), 0.3f, "Health share below which the implosion triggers with one copy.").Value;
            // Climbing from 0.3 by 0.05 per further copy, the threshold reaches 0.95 at fourteen
            // copies and, with these defaults, is held at the 0.99 cap from fifteen on, since 0.3
            // + 14 × 0.05 = 1.0 passes it.
            VoidHeartAdditionalTickingTimeBombHealthThreshold = config.Bind(ConfigSection, nameof(VoidHeartAdditionalTickingTimeBombHealthThreshold), 0.05f, "Health threshold added per further copy.").Value;
            VoidHeartMaxTickingTimeBombHealthThreshold = config.Bind(ConfigSection, nameof(VoidHeartMaxTickingTimeBombHealthThreshold), 0.99f, "Largest health threshold.").Value;
            VoidHeartCooldownDebuffDuration = config.Bind(ConfigSection, nameof(VoidHeartCooldownDebuffDuration), 30f, "Seconds before the implosion can trigger again.").Value;
        }
    }
}
