using System.Drawing;

using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;

namespace alleBex
{
    internal sealed partial class BulkUpdateToolbar<ElementType2>
    {
        /// <summary>
        /// The grid's navigator, where the toolbar's buttons are.
        /// </summary>
        internal ControlNavigator Toolbar => Grid.EmbeddedNavigator;

        /// <summary>
        /// Exports the grid to a table from a window that is not modal: the export runs in Revit's
        /// context when Revit next calls back.
        /// </summary>
        private void ShowDataTableDialogWindow()
        {
            RevitEventDispatcher.GlobalEvent.Subscribe(ToDataTableButton.Hint, ExportGridToTable);
        }

        /// <summary>
        /// The handlers the grid views share, made on first use.
        /// </summary>
        private static class GridEventHandlers
        {
            internal static FooterCellCustomDrawEventHandler FooterCustomDraw;
        }

        /// <summary>
        /// The pictures of the tool buttons and the texts of the layout commands; a picture that
        /// is not among the add-in's embedded resources reads as none.
        /// </summary>
        private static class Resources
        {
            internal static Image Bulk_Update => LoadImage("Bulk_Update.png");

            internal static Image Compare_Changes => LoadImage("Compare_Changes.png");

            internal static Image Xml_AS_Text_Label => LoadImage("Xml_AS_Text_Label.png");

            internal static string ResetGridLayout => Properties.Resources.ResetGridLayoutPrompt;

            private static Image LoadImage(string name)
            {
                var assembly = typeof(ToolButton).Assembly;
                foreach (string resourceName in assembly.GetManifestResourceNames())
                {
                    if (resourceName.EndsWith("." + name, System.StringComparison.OrdinalIgnoreCase))
                    {
                        return Image.FromStream(assembly.GetManifestResourceStream(resourceName));
                    }
                }

                return null;
            }
        }
    }
}
