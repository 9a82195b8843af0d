namespace alleBex
{
    internal static class InstanceHolder0276
    {
        /// <summary>
        /// Formats with the current culture, e.g. 42 becomes "42".
        /// </summary>
        internal static string Call(ref int value) => value.ToString();
    }
}
