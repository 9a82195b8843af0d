namespace alleBex
{
    /// <summary>
    /// Holds two string constants, each equal to its own field name.
    /// </summary>
    internal static class Limits
    {
        public const string Minima = "Minima";
        public const string Maxima = "Maxima";
    }
}
