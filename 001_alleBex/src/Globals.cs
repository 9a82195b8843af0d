using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace alleBex
{
    /// <summary>
    /// State shared by the whole add-in session.
    /// </summary>
    internal static class Globals
    {
        /// <summary>
        /// Objects shared across the session, each registered under its type and a name.
        /// </summary>
        internal static InformationStore InformationManager { get; } = new InformationStore();

        /// <summary>
        /// True while a debugger is attached, so that diagnostics show more detail.
        /// </summary>
        internal static bool DebugMode => Debugger.IsAttached;

        internal sealed class InformationStore
        {
            private readonly Dictionary<(Type, string), object> entries = new Dictionary<(Type, string), object>();

            /// <summary>
            /// The object registered under the type and name, or null when there is none.
            /// </summary>
            public object Resolve(Type type, string name)
            {
                lock (entries)
                {
                    return entries.TryGetValue((type, name ?? ""), out object value) ? value : null;
                }
            }

            /// <summary>
            /// Registers the object under the type and name, replacing any registered before.
            /// </summary>
            public void Register(Type type, string name, object value)
            {
                lock (entries)
                {
                    entries[(type, name ?? "")] = value;
                }
            }
        }
    }
}
