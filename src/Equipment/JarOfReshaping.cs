/*
 * Loads the jar's absorption radius and duration from the "Equipment: JarOfReshaping" section,
 * writing the default 20 or 3 whenever its key is missing from the file.
 */
using BepInEx.Configuration;

namespace Aetherium.Equipment
{
    public class JarOfReshaping : EquipmentBase<JarOfReshaping>
    {
        public static float BaseRadiusGranted;
        public static float ProjectileAbsorptionTime;

        protected override void CreateConfig(ConfigFile config)
        {
            BaseRadiusGranted = config.Bind(ConfigSection, nameof(BaseRadiusGranted), 20f, "Projectile absorption radius, in meters.").Value;
            ProjectileAbsorptionTime = config.Bind(ConfigSection, nameof(ProjectileAbsorptionTime), 3f, "Seconds the jar absorbs projectiles.").Value;
        }
    }
}
