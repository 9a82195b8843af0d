/*
 * Returns the project resource title text for placing sleeves.
 */
namespace alleBex
{
    internal static class SingletonHolder1214
    {
        internal static string Call() => Properties.Resources.PlacingSleevesTitle;
    }
}
