/*
 * Binds the plume item's speed buff settings: how much each buff stack adds, how many stacks each
 * copy grants, and how long the buff lasts.
 */
using BepInEx.Configuration;

namespace Aetherium.Items.Tier1
{
    public class FeatheredPlume : ItemBase<FeatheredPlume>
    {
        public static float MoveSpeedPercentageBonusPerBuffStack;
        public static float BuffStacksPerFeatheredPlume;
        public static float BaseDurationOfBuffInSeconds;
        public static float AdditionalDurationOfBuffInSeconds;

        protected override void CreateConfig(ConfigFile config)
        {
            // A fraction, so the default 0.07 means 7% per stack.
            MoveSpeedPercentageBonusPerBuffStack = config.Bind(ConfigSection, nameof(MoveSpeedPercentageBonusPerBuffStack), 0.07f, "Movement speed gained per buff stack, as a fraction.").Value;
            BuffStacksPerFeatheredPlume = config.Bind(ConfigSection, nameof(BuffStacksPerFeatheredPlume), 3f, "Buff stacks granted per copy on using equipment.").Value;
            // Read with the next value, the descriptions put three copies at 1.5 + 2 × 0.5 = 2.5
            // seconds of buff.
            BaseDurationOfBuffInSeconds = config.Bind(ConfigSection, nameof(BaseDurationOfBuffInSeconds), 1.5f, "Buff duration with one copy, in seconds.").Value;
            AdditionalDurationOfBuffInSeconds = config.Bind(ConfigSection, nameof(AdditionalDurationOfBuffInSeconds), 0.5f, "Buff duration added per further copy, in seconds.").Value;
        }
    }
}
