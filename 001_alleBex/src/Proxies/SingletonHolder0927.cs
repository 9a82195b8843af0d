/*
 * Reads the PlacingSleevesInfo string from the project's resources. Call and Invoke are identical.
 */
namespace alleBex
{
    internal static class SingletonHolder0927
    {
        internal static string Call() => Properties.Resources.PlacingSleevesInfo;

        internal static string Invoke() => Properties.Resources.PlacingSleevesInfo;
    }
}
