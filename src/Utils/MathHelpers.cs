namespace Aetherium.Utils
{
    public static class MathHelpers
    {
        /// <summary>
        /// One copy gives the base value, and each further copy moves toward the maximum
        /// hyperbolically, so no stack count reaches it.
        /// </summary>
        public static float InverseHyperbolicScaling(float baseValue, float additionalValue, float maxValue, int itemCount)
        {
            return baseValue + (maxValue - baseValue) * (1 - 1 / (1 + additionalValue * (itemCount - 1)));
        }
    }
}
