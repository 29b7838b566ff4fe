/*
 * Binds the sword beam's damage as multiples of base damage: 2 with one copy and 0.5 more per
 * further copy, so 2.5 with two copies by the descriptions.
 */
using BepInEx.Configuration;

namespace Aetherium.Items.Tier3
{
    public class BlasterSword : ItemBase<BlasterSword>
    {
        public static float BaseSwordDamageMultiplier;
        public static float AdditionalSwordDamageMultiplier;

        protected override void CreateConfig(ConfigFile config)
        {
            BaseSwordDamageMultiplier = config.Bind(ConfigSection, nameof(BaseSwordDamageMultiplier), 2f, "Sword beam damage with one copy, as a multiple of base damage.").Value;
            AdditionalSwordDamageMultiplier = config.Bind(ConfigSection, nameof(AdditionalSwordDamageMultiplier), 0.5f, "Sword beam damage added per further copy.").Value;
        }
    }
}
