/*
 * Returns the token's IsTokenizedParameter flag.
 */
namespace alleBex
{
    internal static class Holder673
    {
        internal static bool Invoke(ParameterToken token) => token.IsTokenizedParameter;
    }
}
