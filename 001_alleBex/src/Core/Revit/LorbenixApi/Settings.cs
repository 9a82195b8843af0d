using System.Collections.Generic;

namespace alleBex.Core.Revit.LorbenixApi
{
    /// <summary>
    /// The sign-in settings of the session, each stored under its name. A name never set reads as
    /// null.
    /// </summary>
    internal sealed class Settings
    {
        private readonly Dictionary<string, object> values = new Dictionary<string, object>();

        internal static Settings Default { get; } = new Settings();

        public object this[string name]
        {
            get
            {
                lock (values)
                {
                    return values.TryGetValue(name ?? "", out object value) ? value : null;
                }
            }
            set
            {
                lock (values)
                {
                    values[name ?? ""] = value;
                }
            }
        }
    }
}
