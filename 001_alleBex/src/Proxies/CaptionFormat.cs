/*
 * Returns the FailureCaptionFormat text from PowerShellResources.
 */
namespace alleBex
{
    internal static class CaptionFormat
    {
        internal static string Get() => PowerShellResources.FailureCaptionFormat;
    }
}
