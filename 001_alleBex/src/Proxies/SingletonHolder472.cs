/*
 * Returns the OneOfValuesRequired message from the integration Messages resource.
 */
using alleBex.Core.Revit.Integration;

namespace alleBex
{
    internal static class SingletonHolder472
    {
        internal static string Invoke() => Messages.OneOfValuesRequired;
    }
}
