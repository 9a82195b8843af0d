/*
 * Invokes the SenderHandler delegate with the sender. A null delegate throws
 * NullReferenceException.
 */
namespace alleBex
{
    internal static class SelfInstanceHolder59
    {
        internal static void Call(SenderHandler handlers, DisposableBase sender) => handlers(sender);
    }
}
