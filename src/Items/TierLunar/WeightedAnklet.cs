/*
 * Binds the anklet's per-copy losses to attack speed, movement speed and knockback; the first two
 * each have a cap.
 */
using BepInEx.Configuration;

namespace Aetherium.Items.TierLunar
{
    public class WeightedAnklet : ItemBase<WeightedAnklet>
    {
        public static float BaseAttackSpeedReductionPercentage;
        public static float AttackSpeedReductionPercentageCap;
        public static float BaseMovementSpeedReductionPercentage;
        public static float MovementSpeedReductionPercentageCap;
        public static float BaseKnockbackReductionPercentage;

        protected override void CreateConfig(ConfigFile config)
        {
            // With 0.1 per copy and the 0.6 cap, the descriptions put the loss at the cap from six
            // copies on, since 0.1 × 6 = 0.6.
            BaseAttackSpeedReductionPercentage = config.Bind(ConfigSection, nameof(BaseAttackSpeedReductionPercentage), 0.1f, "Attack speed lost per copy, as a fraction.").Value;
            AttackSpeedReductionPercentageCap = config.Bind(ConfigSection, nameof(AttackSpeedReductionPercentageCap), 0.6f, "Largest attack speed loss.").Value;
            BaseMovementSpeedReductionPercentage = config.Bind(ConfigSection, nameof(BaseMovementSpeedReductionPercentage), 0.1f, "Movement speed lost per copy, as a fraction.").Value;
            MovementSpeedReductionPercentageCap = config.Bind(ConfigSection, nameof(MovementSpeedReductionPercentageCap), 0.6f, "Largest movement speed loss.").Value;
            // No cap is bound for knockback; read linearly, its per-copy 0.25 sums to 1.0 at four
            // copies.
            BaseKnockbackReductionPercentage = config.Bind(ConfigSection, nameof(BaseKnockbackReductionPercentage), 0.25f, "Knockback reduced per copy, as a fraction.").Value;
        }
    }
}
