using System.Reflection;

namespace alleBex
{
    internal static class Slot084
    {
        internal static string Call(AssemblyCopyrightAttribute attribute) => attribute.Copyright;
    }
}
