/*
 * Reads the description text from an assembly description attribute.
 */
using System.Reflection;

namespace alleBex
{
    internal static class DescriptionReader
    {
        internal static string Call(AssemblyDescriptionAttribute attribute) => attribute.Description;
    }
}
