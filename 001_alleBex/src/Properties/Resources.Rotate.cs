namespace alleBex.Properties
{
    /// <summary>
    /// The texts of the commands that rotate elements about an axis of the view.
    /// </summary>
    internal sealed partial class Resources
    {
        internal static string RotateButtonTextFormat => GetString(nameof(RotateButtonTextFormat));

        internal static string RotateDisplayNameFormat => GetString(nameof(RotateDisplayNameFormat));

        internal static string RotateViewNotSupported => GetString(nameof(RotateViewNotSupported));

        internal static string RotatePickPrompt => GetString(nameof(RotatePickPrompt));

        internal static string RotatePinnedElementsSkipped => GetString(nameof(RotatePinnedElementsSkipped));

        internal static string RotateNoCenterPointFormat => GetString(nameof(RotateNoCenterPointFormat));
    }
}
