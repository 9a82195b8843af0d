/*
 * Returns the ElbowTagsButtonText string from the project's resources, without formatting.
 */
namespace alleBex
{
    internal static class StaticHolder1242
    {
        internal static string Invoke() => Properties.Resources.ElbowTagsButtonText;
    }
}
