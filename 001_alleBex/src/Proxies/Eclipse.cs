/*
 * Returns the record button text from the resources.
 */
namespace alleBex
{
    internal static class Eclipse
    {
        internal static string Invoke() => Properties.Resources.RecordButtonText;
    }
}
