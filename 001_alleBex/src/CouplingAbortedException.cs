using System;

namespace alleBex
{
    /// <summary>
    /// Thrown while couplings are placed when a run has no coupling to use, so the whole pass
    /// stops and the user is told.
    /// </summary>
    internal sealed class CouplingAbortedException : Exception
    {
    }
}
