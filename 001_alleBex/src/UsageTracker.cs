using System;
using System.Collections.Generic;
using alleBex.Core.Revit.Framework;

namespace alleBex
{
    /// <summary>
    /// Counts how often each command and form action is used in the session and writes each use to
    /// the session's log.
    /// </summary>
    internal static class UsageTracker
    {
        private static readonly Dictionary<string, int> uses = new Dictionary<string, int>();

        /// <summary>
        /// When the session started, and the product it runs.
        /// </summary>
        public static (DateTime Started, string Product) Session { get; private set; }

        /// <summary>
        /// The number of recorded uses of each command or action, by name.
        /// </summary>
        public static IReadOnlyDictionary<string, int> Uses
        {
            get
            {
                lock (uses)
                {
                    return new Dictionary<string, int>(uses);
                }
            }
        }

        public static void RecordSession(ApplicationBase application)
        {
            Session = (DateTime.Now, ApplicationBase.CurrentProductName);
            ApplicationBase.Logger.LogInfo(string.Concat(Session.Product, " ", application.GetType().Assembly.GetName().Version, " started."));
        }

        /// <summary>
        /// Records one use of the named command or action; <paramref name="succeeded"/> tells whether
        /// it ran to its end.
        /// </summary>
        public static void RecordCommand(string name, bool succeeded)
        {
            lock (uses)
            {
                uses.TryGetValue(name ?? "", out int count);
                uses[name ?? ""] = count + 1;
            }
            ApplicationBase.Logger.LogInfo(string.Concat(name, succeeded ? " used." : " used, not completed."));
        }
    }
}
