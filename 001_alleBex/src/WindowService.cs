using System;
using alleBex.Core.Revit.Framework;

namespace alleBex
{
    /// <summary>
    /// Runs work that touches windows or the ribbon on Revit's own thread, at its next idle
    /// moment, from any thread; a failure is logged instead of thrown.
    /// </summary>
    internal sealed class WindowService
    {
        internal static WindowService Current { get; } = new WindowService();

        /// <summary>
        /// Queues the action under its name; queued again before it ran, only the later one runs.
        /// </summary>
        internal void SafeInvoke(string name, Action action)
        {
            IdleActionQueue.EnsureStarted();
            IdleActionQueue.Current.Enqueue(name, () =>
            {
                try
                {
                    action();
                }
                catch (Exception exception)
                {
                    ApplicationBase.Logger.LogError(exception);
                }
            });
        }

        /// <summary>
        /// Records a detail that only a verbose log shows.
        /// </summary>
        internal void VerboseNotification(string message)
        {
            ApplicationBase.Logger.LogDebug(message);
        }
    }
}
