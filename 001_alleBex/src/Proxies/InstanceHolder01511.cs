/*
 * Reads the Value string carried by a ParameterToken.
 */
namespace alleBex
{
    internal static class InstanceHolder01511
    {
        internal static string Invoke(ParameterToken token) => token.Value;
    }
}
