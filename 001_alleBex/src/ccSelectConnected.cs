/*
 * Lets the user pick elements in the active Revit document and then replaces the current selection
 * with the picked elements whose cached connectors include a connected one. ExecuteCommand builds
 * a selection filter, extends it with HasFewerConnectors, and hands it to BranchRouteBuilder for
 * picking. The local ElementHasConnections function then filters the picked ids using connector
 * info cached by that builder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using alleBex.Core.Revit.SelectionFilter;
using alleBex.Core.Revit.Settings;

namespace alleBex
{
    [Transaction(TransactionMode.Manual)]
    [Regeneration(RegenerationOption.Manual)]
    internal sealed partial class ccSelectConnected : FabricationTransitionConnector
    {
        /// <summary>
        /// Static backing store for HelpLinkUrl, so every instance of the command shares one value.
        /// </summary>
        private static string helpLinkUrl;
        public ccSelectConnected()
        {
        }

        protected override string ButtonText => InstanceHolder393.Get();

        protected override string DisplayName => ValidationRuleSet.Get();

        protected override string ToolTipTitle => StringResource.ReadString(153414);

        internal static string HelpLinkUrl { get => helpLinkUrl; set => helpLinkUrl = value; }

        public override string CommandName => CommandNameHolder.Get();

        public override Stream IconResource
            => ReflectionExtensions.OpenEmbeddedResource(IconResourceNames.Get(), StringResource.ReadString(153451));

        protected override Result ExecuteCommand(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            var uidoc = commandData.Application.ActiveUIDocument;
            var doc = uidoc.Document;
            // AddFilter chains HasFewerConnectors onto the created filter, so picked elements must
            // also pass the connector-count test.
            var commandSelectionFilter = SharedHolder21.Invoke(HolderLichen.Get(), doc)
                .CreateSelectionFilter((SelectionConfigurationFeatures)ResourceData.ReadInt32(31544), out SelectionFilter _)
                .AddFilter(HasFewerConnectors);

            var selection = new BranchRouteBuilder(doc, ResourceData.ReadInt32(31548) != 0)
                .PickElements(StaticHolder06.Get(), commandSelectionFilter)
                .ApplyFilter(null, ResourceData.ReadInt32(31552) != 0);

            // ToArray forces the lazy Where query before SetElementIds consumes it.
            var selectedConnectedElements = selection.GetElementIds().Where(ElementHasConnections).ToArray();
            uidoc.Selection.SetElementIds(selectedConnectedElements);
            return (Result)ResourceData.ReadInt32(31556);

            bool ElementHasConnections(ElementId id)
            {
                // Uses connector info cached during picking rather than querying the element
                // again.
                if (selection.TryGetCachedInfo(id, out ConnectorGroups info))
                {
                    return ((IEnumerable<Connector>)SelfHolder0352.Invoke(info)).Any(IsConnectedConnector);
                }
                // Ids without cached info get a fixed stored answer instead.
                return ResourceData.ReadInt32(103484) != 0;
            }
        }

        private static bool HasFewerConnectors(Element element)
        {
            IEnumerable<Connector> connectors = RevitExtensions2.GetConnectors(element, Array.Empty<ConnectorType>());
            // Counts connectors that IsNotConnected accepts, turns the comparison into 1 or 0, and
            // matches it against a stored integer, so stored data decides the pass direction.
            return (connectors.Count(IsNotConnected) < ResourceData.ReadInt32(103472) ? 1 : 0) == ResourceData.ReadInt32(103476);
        }

        private static bool IsNotConnected(Connector connector)
        {
            // Tests HasNoOrigin, not IsConnected, against a stored flag.
            return (RevitExtensions2.HasNoOrigin(connector) ? 1 : 0) == ResourceData.ReadInt32(103480);
        }

        private static bool IsConnectedConnector(Connector connector)
        {
            return connector.IsConnected;
        }
    }
}
