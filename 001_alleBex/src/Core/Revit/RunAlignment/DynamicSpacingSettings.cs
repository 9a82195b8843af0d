using Autodesk.Revit.DB;

namespace alleBex.Core.Revit.RunAlignment
{
    /// <summary>
    /// The settings of dynamic centre-to-centre spacing, when a part of the product provides them.
    /// <see cref="Current"/> stays null when none does, and the alignment dialog then hides the
    /// dynamic spacing options.
    /// </summary>
    internal abstract class DynamicSpacingSettings
    {
        public static DynamicSpacingSettings Current { get; set; }

        public abstract void ShowSettingsDialog(Document document);
    }
}
