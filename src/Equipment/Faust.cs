/*
 * Reads the bargain equipment's three settings into shared statics when the equipment is switched
 * on; while it is off, CreateConfig never runs and all three stay at zero.
 */
using BepInEx.Configuration;

namespace Aetherium.Equipment
{
    public class Faust : EquipmentBase<Faust>
    {
        public static float ResourceMultiplierPerHit;
        public static float HealthThresholdPercentage;
        /// <summary>
        /// A count held as a float because its default is 3f, so the file's text is parsed as a
        /// float too.
        /// </summary>
        public static float MaxActiveBargains;

        protected override void CreateConfig(ConfigFile config)
        {
            ResourceMultiplierPerHit = config.Bind(ConfigSection, nameof(ResourceMultiplierPerHit), 0.05f, "Kill reward gained per hit taken, as a fraction.").Value;
            HealthThresholdPercentage = config.Bind(ConfigSection, nameof(HealthThresholdPercentage), 0.5f, "Share of health lost before the hat falls.").Value;
            MaxActiveBargains = config.Bind(ConfigSection, nameof(MaxActiveBargains), 3f, "Bargains that may be active at once.").Value;
        }
    }
}
