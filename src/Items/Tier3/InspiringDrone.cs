/*
 * Binds the drone item's stat share and its death explosion switch; with the item switched off
 * neither is read, leaving 0 and false.
 */
using BepInEx.Configuration;

namespace Aetherium.Items.Tier3
{
    public class InspiringDrone : ItemBase<InspiringDrone>
    {
        public static float AllStatValueGrantedPercentage;
        public static bool EnableDeathExplosion;

        protected override void CreateConfig(ConfigFile config)
        {
            AllStatValueGrantedPercentage = config.Bind(ConfigSection, nameof(AllStatValueGrantedPercentage), 0.2f, "Share of the owner's stats given to drones per copy.").Value;
            EnableDeathExplosion = config.Bind(ConfigSection, nameof(EnableDeathExplosion), false, "Drones explode when they die.").Value;
        }
    }
}
