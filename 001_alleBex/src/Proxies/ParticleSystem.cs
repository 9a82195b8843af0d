/*
 * Disposes a cancellation token source, so it must not be used afterward.
 */
using System.Threading;

namespace alleBex
{
    internal static class ParticleSystem
    {
        internal static void Call(CancellationTokenSource source) => source.Dispose();
    }
}
