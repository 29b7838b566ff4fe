/*
 * Binds the potion's sip cooldown and buff-sharing radius, each as a one-copy value changed per
 * further copy.
 */
using BepInEx.Configuration;

namespace Aetherium.Items.TierLunar
{
    public class AccursedPotion : ItemBase<AccursedPotion>
    {
        public static float BaseSipCooldownDuration;
        public static float AdditionalStackSipCooldownReductionPercentage;
        public static float BaseRadiusGranted;
        public static float AdditionalRadiusGranted;

        protected override void CreateConfig(ConfigFile config)
        {
            BaseSipCooldownDuration = config.Bind(ConfigSection, nameof(BaseSipCooldownDuration), 15f, "Seconds between sips with one copy.").Value;
            // A multiplier, not an amount taken off: by the description, three copies give 15 ×
            // 0.75 × 0.75 ≈ 8.44 seconds.
            AdditionalStackSipCooldownReductionPercentage = config.Bind(ConfigSection, nameof(AdditionalStackSipCooldownReductionPercentage), 0.75f, "Factor the sip cooldown is multiplied by per further copy.").Value;
            BaseRadiusGranted = config.Bind(ConfigSection, nameof(BaseRadiusGranted), 20f, "Radius the buffs are shared in with one copy, in meters.").Value;
            // Linear: three copies share buffs out to 20 + 2 × 5 = 30 meters.
            AdditionalRadiusGranted = config.Bind(ConfigSection, nameof(AdditionalRadiusGranted), 5f, "Radius added per further copy, in meters.").Value;
        }
    }
}
