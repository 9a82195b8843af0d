/*
 * Returns the GeneratingSheetsTitle string from the project's resources, without formatting.
 */
namespace alleBex
{
    internal static class StaticHolder1173
    {
        internal static string Call() => Properties.Resources.GeneratingSheetsTitle;
    }
}
