/*
 * Describes a Revit dockable pane that hosts the find-elements control, overriding base provider
 * members so its label, titles, dock position and pane id come from holders or resource data.
 */
using Autodesk.Revit.UI;

namespace alleBex
{
    internal sealed class FindElementsDockPaneRegistration
        : PaneProviderBase<Core.Revit.Reporting.FindElementsDockPaneControl>
    {
        #region Static Properties

        public static string PaneIdValue { get; set; }

        #endregion

        #region Public Properties

        public override string Label => Holder0673.GetValue();

        public override string Title => PaneShortTitleText.GetValue();

        public override string Title2 => InstanceHolder0169.GetValue();

        /// <summary>
        /// The enum cast does not check that the stored integer is a defined DockPosition value.
        /// </summary>
        public override DockPosition Position => (DockPosition)ResourceData.ReadInt32(19960);

        public override DockablePaneId PaneId => Holder0583.GetValue();

        #endregion
    }
}
