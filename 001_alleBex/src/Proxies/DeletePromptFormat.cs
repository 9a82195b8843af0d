/*
 * Returns the DeleteSelectedFormat string from the project's resources.
 */
namespace alleBex
{
    internal static class DeletePromptFormat
    {
        internal static string Get() => Properties.Resources.DeleteSelectedFormat;
    }
}
