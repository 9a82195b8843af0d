using System.Collections.Generic;
using System.ComponentModel;

namespace alleBex
{
    /// <summary>
    /// Named sources of setting changes: a pane that shows a setting follows its source, and
    /// whoever changes the setting raises the change there.
    /// </summary>
    internal static class PropertySources
    {
        private static readonly Dictionary<string, PropertySource> sources = new Dictionary<string, PropertySource>();

        /// <summary>
        /// The source of the given name; it is created on first use.
        /// </summary>
        public static PropertySource Get(string name)
        {
            string key = name ?? string.Empty;
            if (!sources.TryGetValue(key, out PropertySource source))
            {
                source = new PropertySource(key);
                sources.Add(key, source);
            }
            return source;
        }
    }

    /// <summary>
    /// One source of setting changes.
    /// </summary>
    internal sealed class PropertySource : INotifyPropertyChanged
    {
        public PropertySource(string name)
        {
            Name = name;
        }

        public string Name { get; }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Tells the followers that the named setting has changed (all of them when the name is null).
        /// </summary>
        public void RaisePropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
