using System.Drawing;

namespace alleBex
{
    internal static class IconHolder
    {
        // Stands where the code means no icon of its own (the form keeps the default); it is never assigned.
        internal static readonly Icon Value;
    }
}
