using System.ComponentModel;

namespace alleBex
{
    internal static class PropertyChangedArgsHolder
    {
        // A change of every setting at once: the property name is null.
        internal static PropertyChangedEventArgs ChangedArgs { get; } = new PropertyChangedEventArgs(null);
    }
}
