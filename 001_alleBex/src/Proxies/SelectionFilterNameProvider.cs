/*
 * Returns the PickAssembliesPrompt string from the project's resources on each call.
 */
namespace alleBex
{
    internal static class SelectionFilterNameProvider
    {
        internal static string GetName() => Properties.Resources.PickAssembliesPrompt;
    }
}
