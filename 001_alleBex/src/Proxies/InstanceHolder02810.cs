namespace alleBex
{
    internal static class InstanceHolder02810
    {
        /// <summary>
        /// Message text; resource lookup follows the current UI culture.
        /// </summary>
        internal static string Get() => Properties.Resources.PointLoadParameterMissingMessage;
    }
}
