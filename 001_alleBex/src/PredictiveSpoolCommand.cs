using System;
using System.IO;
using System.Linq;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using alleBex.Mechanical.Revit.Spooling;

namespace alleBex
{
    /// <summary>
    /// Spools a fabrication run ahead of the user: from the part picked, the run is cut into spools
    /// that keep within the size and weight limits of the predictive spooling settings, and each
    /// becomes an assembly in turn.
    /// </summary>
    [Transaction(TransactionMode.Manual)]
    [Regeneration(RegenerationOption.Manual)]
    internal sealed class PredictiveSpoolCommand : PartHangerCommandBase
    {
        private SpoolPlanner Planner { get; set; }

        private UIDocument UiDocument { get; set; }

        /// <summary>
        /// Set once the run has been planned; the spools are then taken without further picks.
        /// </summary>
        private bool IsPlanned { get; set; }

        protected override string ButtonText => Properties.Resources.GetString("PredictiveSpoolButtonText");

        /// <summary>
        /// The spooling commands share one help page.
        /// </summary>
        public override string HelpUrl => new SpoolHangerCommand().HelpUrl;

        public override Stream IconResource => new SpoolHangerCommand().IconResource;

        protected override string TransactionName => Properties.Resources.GetString("PredictiveSpoolTransactionFormat");

        protected override string NameFormat => Properties.Resources.GetString("PredictiveSpoolNameFormat");

        /// <summary>
        /// Only the first part is picked; the planned spools follow without picking.
        /// </summary>
        protected override bool ShouldFilterElements => !IsPlanned;

        protected override void OnPrepare(ExternalCommandData commandData)
        {
            base.OnPrepare(commandData);
            UiDocument = commandData.Application.ActiveUIDocument;
            Planner = new SpoolPlanner(RevitConfigurationExtensions.LoadConfiguration<PredictiveSpoolConfigurationData>(Document));
            IsPlanned = false;
        }

        /// <summary>
        /// The first call plans the run from the part picked, starting at its open end; every call
        /// then hands out the next planned spool, and an empty array once all are taken.
        /// </summary>
        protected override Element[] FilterElements(Element[] elements)
        {
            if (!IsPlanned)
            {
                Element start = elements.FirstOrDefault();
                if (start == null)
                {
                    return Array.Empty<Element>();
                }

                Connector[] connectors = RevitExtensions2.GetConnectors(start, Array.Empty<ConnectorType>()).ToArray();
                Connector startConnector = connectors.FirstOrDefault(connector => !connector.IsConnected) ?? connectors.FirstOrDefault();
                Planner.BuildSpool(start, startConnector, UiDocument.ActiveView, UiDocument);
                IsPlanned = true;
            }

            return Planner.TakeNextSpool();
        }
    }
}
