/*
 * Binds the reworked magnet's levitation settings: hits needed, seconds per copy, extra pull per
 * further copy, and a hyperbolic cut to the pull on the holder.
 */
using BepInEx.Configuration;

namespace Aetherium.Items.TierLunar
{
    public class AlienMagnetGravityRework : ItemBase<AlienMagnetGravityRework>
    {
        /// <summary>
        /// A hit count held as a float; a fractional value in the file is read as written.
        /// </summary>
        public static float HitsRequiredToLevitate;
        public static float LevitationDuration;
        public static float PullStrengthIncrease;
        public static float SelfPullReduction;

        protected override void CreateConfig(ConfigFile config)
        {
            HitsRequiredToLevitate = config.Bind(ConfigSection, nameof(HitsRequiredToLevitate), 3f, "Hits needed to levitate an enemy.").Value;
            // Per copy by the description, so two copies read as 4 seconds.
            LevitationDuration = config.Bind(ConfigSection, nameof(LevitationDuration), 2f, "Levitation seconds per copy.").Value;
            PullStrengthIncrease = config.Bind(ConfigSection, nameof(PullStrengthIncrease), 0.5f, "Pull strength added per further copy, as a fraction.").Value;
            SelfPullReduction = config.Bind(ConfigSection, nameof(SelfPullReduction), 0.5f, "Hyperbolic reduction of the pull on the holder per further copy.").Value;
        }
    }
}
