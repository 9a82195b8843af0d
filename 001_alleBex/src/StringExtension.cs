namespace alleBex
{
    /// <summary>
    /// Texts that join others.
    /// </summary>
    internal static class StringExtension
    {
        internal const string kSpace = " ";
    }
}
