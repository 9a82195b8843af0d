namespace alleBex
{
    /// <summary>
    /// Which entries a list control starts with besides its own items.
    /// </summary>
    internal enum ListControlItems
    {
        /// <summary>Only the control's own items.</summary>
        None = 0,
    }
}
