namespace alleBex
{
    /// <summary>
    /// The kinds of characters a counter steps (StringExtensions.GetTrimPredicate).
    /// </summary>
    internal enum StateKind
    {
        Letter,
    }
}
