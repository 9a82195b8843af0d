namespace alleBex
{
    internal sealed partial class SpotSlopeAnnotator
    {
        /// <summary>
        /// The name of Revit's viewport system family, whose types the viewport type is chosen from.
        /// </summary>
        private static string ViewportFamilyName => Properties.Resources.ViewportFamilyName;
    }
}
