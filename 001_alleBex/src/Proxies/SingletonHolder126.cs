/*
 * Returns the ProductName string kept on ColorizerSettingsKey.
 */
namespace alleBex
{
    internal static class SingletonHolder126
    {
        internal static string Get() => ColorizerSettingsKey.ProductName;
    }
}
