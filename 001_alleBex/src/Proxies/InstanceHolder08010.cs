/*
 * Returns the SpecialId string of a ParameterToken instance.
 */
namespace alleBex
{
    internal static class InstanceHolder08010
    {
        internal static string Invoke(ParameterToken token) => token.SpecialId;
    }
}
