using System.Drawing;

namespace alleBex
{
    internal static class InstanceHolder02910
    {
        /// <summary>
        /// New StringFormat each call; it is IDisposable and the caller disposes it.
        /// </summary>
        internal static StringFormat Call() => new StringFormat();
    }
}
