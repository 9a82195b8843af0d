namespace alleBex
{
    internal static class InstanceHolder02413
    {
        /// <summary>
        /// Info text; resource lookup follows the current UI culture.
        /// </summary>
        internal static string Invoke() => Properties.Resources.PlacingBoxOutsInfo;
    }
}
