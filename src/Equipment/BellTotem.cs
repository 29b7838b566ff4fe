/*
 * Binds the bell equipment's shockwave radius in meters and its seconds between rings from its own
 * config section into statics; both stay 0 while the bell is switched off.
 */
using BepInEx.Configuration;

namespace Aetherium.Equipment
{
    public class BellTotem : EquipmentBase<BellTotem>
    {
        public static float RadiusOfBellRinging;
        public static float TimeBetweenUses;

        protected override void CreateConfig(ConfigFile config)
        {
            RadiusOfBellRinging = config.Bind(ConfigSection, nameof(RadiusOfBellRinging), 30f, "Shockwave radius, in meters.").Value;
            TimeBetweenUses = config.Bind(ConfigSection, nameof(TimeBetweenUses), 1f, "Seconds between rings.").Value;
        }
    }
}
