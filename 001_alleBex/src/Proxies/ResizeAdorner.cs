namespace alleBex
{
    /// <summary>
    /// Returns the zero-based position of the first value in text, or -1 if absent; "A-12" with '-'
    /// gives 1.
    /// </summary>
    internal static class ResizeAdorner
    {
        internal static int Apply(string text, char value) => text.IndexOf(value);
    }
}
