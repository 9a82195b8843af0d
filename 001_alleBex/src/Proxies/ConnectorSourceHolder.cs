namespace alleBex
{
    internal static class ConnectorSourceHolder
    {
        // The handler list a disposed object keeps: one that does nothing.
        internal static SenderHandler ConnectorSource { get; } = sender => { };
    }
}
