/*
 * Reads the Title text from an assembly title attribute and returns it unchanged.
 */
using System.Reflection;

namespace alleBex
{
    internal static class Host019
    {
        internal static string Call(AssemblyTitleAttribute attribute) => attribute.Title;
    }
}
