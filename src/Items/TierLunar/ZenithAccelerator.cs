/*
 * Binds the accelerator's attack speed settings into instance fields, unlike the other items'
 * statics, so readers go through its instance. That instance is set when the item is created even
 * if it is switched off, but then every field stays 0.
 */
using BepInEx.Configuration;

namespace Aetherium.Items.TierLunar
{
    public class ZenithAccelerator : ItemBase<ZenithAccelerator>
    {
        // Instance members, read through the item's instance.
        public float ExponentialBaseMultiplier;
        public float BaseMaximumPercentageCap;
        public float AdditionalMaximumPercentageCap;
        public float PercentageIncreasePerHit;

        protected override void CreateConfig(ConfigFile config)
        {
            // Raised to the stack count, per the description, so two copies give 0.9² = 0.81 at no
            // hits.
            ExponentialBaseMultiplier = config.Bind(ConfigSection, nameof(ExponentialBaseMultiplier), 0.9f, "Attack speed factor per copy at no hits; raised to the stack count.").Value;
            BaseMaximumPercentageCap = config.Bind(ConfigSection, nameof(BaseMaximumPercentageCap), 1f, "Largest attack speed bonus with one copy, as a fraction.").Value;
            AdditionalMaximumPercentageCap = config.Bind(ConfigSection, nameof(AdditionalMaximumPercentageCap), 0.5f, "Largest attack speed bonus added per further copy.").Value;
            PercentageIncreasePerHit = config.Bind(ConfigSection, nameof(PercentageIncreasePerHit), 0.05f, "Attack speed bonus gained per hit, as a fraction.").Value;
        }
    }
}
