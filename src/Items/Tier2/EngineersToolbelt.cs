/*
 * Binds the toolbelt's two chances, duplicating and reviving, each as a one-copy base plus a
 * diminishing rate toward certainty for further copies.
 */
using BepInEx.Configuration;

namespace Aetherium.Items.Tier2
{
    public class EngineersToolbelt : ItemBase<EngineersToolbelt>
    {
        public static float BaseDuplicationPercentChance;
        public static float AdditionalDuplicationPercentChance;
        public static float BaseRevivalPercentChance;
        public static float AdditionalRevivalPercentChance;

        protected override void CreateConfig(ConfigFile config)
        {
            // A fraction, so 0.1 is 10%.
            BaseDuplicationPercentChance = config.Bind(ConfigSection, nameof(BaseDuplicationPercentChance), 0.1f, "Chance to duplicate a drone or turret with one copy.").Value;
            // Same default as the base chance but a different meaning: this is a rate toward
            // certainty, so the two values can be tuned apart.
            AdditionalDuplicationPercentChance = config.Bind(ConfigSection, nameof(AdditionalDuplicationPercentChance), 0.1f, "Diminishing rate of further copies toward certain duplication.").Value;
            BaseRevivalPercentChance = config.Bind(ConfigSection, nameof(BaseRevivalPercentChance), 0.1f, "Chance to revive a drone with one copy.").Value;
            AdditionalRevivalPercentChance = config.Bind(ConfigSection, nameof(AdditionalRevivalPercentChance), 0.1f, "Diminishing rate of further copies toward certain revival.").Value;
        }
    }
}
