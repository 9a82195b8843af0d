using System.Drawing;



using alleBex.Core.Revit.Settings;

namespace alleBex
{
    /// <summary>
    /// The user's selection settings: the colour that highlights the elements a pick offers, and
    /// whether the highlighting stays after the pick. The selection configuration of a document is
    /// the one the application registered (<see cref="ConfigureSelectionCommand.GetConfigurationData"/>).
    /// </summary>
    internal sealed class SelectionSettings
    {
        internal static SelectionSettings Current { get; } = new SelectionSettings();

        internal static Setting<Color> HighlightColor { get; } = new Setting<Color>(nameof(SelectionSettings) + nameof(HighlightColor));

        internal static Setting<bool> KeepSelectionHighlighting { get; } = new Setting<bool>(nameof(SelectionSettings) + nameof(KeepSelectionHighlighting));

        private SelectionSettings()
        {
        }

        internal SelectionConfigurationDataBase GetConfiguration(Autodesk.Revit.DB.Document document) => ConfigureSelectionCommand.GetConfigurationData(document);
    }
}
