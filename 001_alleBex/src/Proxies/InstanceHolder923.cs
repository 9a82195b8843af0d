/*
 * Returns the SeismicSupportPickHangersPrompt text from the project resources, read on each call.
 */
namespace alleBex
{
    internal static class InstanceHolder923
    {
        internal static string Invoke() => Properties.Resources.SeismicSupportPickHangersPrompt;
    }
}
