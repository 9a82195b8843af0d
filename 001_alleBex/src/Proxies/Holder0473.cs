/*
 * Returns the trademark text carried by an assembly's trademark attribute.
 */
using System.Reflection;

namespace alleBex
{
    internal static class Holder0473
    {
        internal static string Call(AssemblyTrademarkAttribute attribute) => attribute.Trademark;
    }
}
