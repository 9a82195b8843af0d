/*
 * Defines a ribbon command whose Execute receives a filter name and acts on it. One reserved name
 * reveals hidden elements and returns at once. Any other name is looked up among the dock pane's
 * selection filters after its grid is refreshed. A missing filter ends with a distinct result, and
 * a found one is applied with an action chosen by fallback.
 */
using Autodesk.Revit.Attributes;
using alleBex.Core.Revit.SelectionFilter;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using System.IO;
using System.Linq;

namespace alleBex
{
    [Regeneration(RegenerationOption.Manual), Transaction(TransactionMode.Manual)]
    internal sealed class SelectionFilterCommand : RibbonCommandBase
    {
        /// <summary>
        /// Static, so one value is shared by every instance; nothing here assigns a default.
        /// </summary>
        private static string helpLinkUrl;

        private readonly string buttonText = Lahar.Invoke(InstanceHolder0338.Invoke(), new DefaultStreamFactory().CommandName);

        /// <summary>
        /// The embedded icon stream is opened once per instance, when the command object is built.
        /// </summary>
        private readonly Stream iconResource = ReflectionExtensions.OpenEmbeddedResource(IconResourceNames.Invoke(), StringResource.ReadString(32183));

        protected override string ButtonText => this.buttonText;

        protected override string ToolTip => RoomTagger.Invoke();

        internal static string HelpLinkUrl
        {
            get
            {
                return helpLinkUrl;
            }
            set
            {
                helpLinkUrl = value;
            }
        }

        public override string Name => ServiceHolder50.Invoke();

        public override Stream IconResource => this.iconResource;

        protected override Result Execute(string filterName)
        {
            if (SingletonHolder0136.Invoke(filterName, InstanceHolder0342.Apply(Ridge4.Apply(DuskyCanopyHolder.Invoke()))))
            {
                RevitExtensions2.RevealHiddenElements(ColorizerElementLookup.Apply(ColorizerSettingsKey.Current), null, ResourceData.ReadInt32(4740) != 0, ResourceData.ReadInt32(4744) != 0);
                return (Result)ResourceData.ReadInt32(4748);
            }
            SelectionFilterDockPane id = DockablePaneRegistry.GetPaneControl<SelectionFilterDockPane>();
            id.RefreshGrid();
            var e = id.AllFilters.FirstOrDefault((SelectionFilter filter) => SingletonHolder0136.Invoke(InstanceHolder01512.Apply(filter.GetName()), filterName));
            if (e == null)
            {
                return (Result)ResourceData.ReadInt32(4752);
            }

            // Uses the filter's own action when it is nonzero, then the helper's value when that
            // is nonzero, then a stored default; a filter whose action is zero, with a nonzero
            // helper value, takes the helper's.
            SelectionFilterAction o = (int)ExportLogger.Apply(e) != 0 ? ExportLogger.Apply(e) : ((int)StaticHolder204.Invoke() != 0) ? StaticHolder204.Invoke() : (SelectionFilterAction)ResourceData.ReadInt32(4756);
            Holder355.Apply(e, o, ActionHolder.Callback);
            return (Result)ResourceData.ReadInt32(4760);
        }
    }
}
