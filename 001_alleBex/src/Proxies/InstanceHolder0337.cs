namespace alleBex
{
    internal static class InstanceHolder0337
    {
        /// <summary>
        /// Format string; placeholders must match the arguments supplied with it.
        /// </summary>
        internal static string Invoke() => Properties.Resources.PackageElevationNameFormat;
    }
}
