using System;

namespace alleBex
{
    /// <summary>
    /// Hooks shared across the add-in.
    /// </summary>
    internal static class StaticVariables
    {
        /// <summary>
        /// Receives a line when a transaction of RevitExtensions2.Transact starts and when it is
        /// committed (with the time it took); null, the default, logs nothing.
        /// </summary>
        internal static Action<string> UpdatesAction { get; set; }
    }
}
