namespace alleBex
{
    /// <summary>
    /// Holds no connector pair: the start-element pick returns it when the user cancels.
    /// </summary>
    internal static class ReferenceHolder2
    {
        internal static readonly ConnectorPair Reference;
    }
}
