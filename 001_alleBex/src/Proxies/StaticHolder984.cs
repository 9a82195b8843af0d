/*
 * Returns the ParameterName of the given ParameterData, read at the moment of the call.
 */
namespace alleBex
{
    internal static class StaticHolder984
    {
        internal static string Invoke(ParameterData data) => data.ParameterName;
    }
}
