namespace alleBex.Core.Revit.Properties
{
    /// <summary>
    /// The texts of the manual sleeves dialog: the mode names put into its title and labels, the
    /// box-out captions, and its messages.
    /// </summary>
    internal sealed partial class Resources
    {
        internal static string BoxOuts => GetString(nameof(BoxOuts));

        internal static string Sleeves => GetString(nameof(Sleeves));

        internal static string BoxOutHostNotRequired => GetString(nameof(BoxOutHostNotRequired));

        internal static string ManualBoxOut => GetString(nameof(ManualBoxOut));

        internal static string InvalidInstanceType => GetString(nameof(InvalidInstanceType));

        internal static string DoUwantToUseGlobalConfig => GetString(nameof(DoUwantToUseGlobalConfig));

        internal static string lenghtToSleve => GetString(nameof(lenghtToSleve));
    }
}
