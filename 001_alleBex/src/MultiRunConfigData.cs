using Autodesk.Revit.DB;
using alleBex.Core.Revit.MultiRun;

namespace alleBex
{
    /// <summary>
    /// The options of one hanger placement command shared by every run it places on: how runs are
    /// picked, the distances along a run, and the fabrication hanger (service and button) that is
    /// placed.
    /// </summary>
    internal sealed class MultiRunConfigData
    {
        /// <summary>
        /// Whether one run, several runs, or runs one after another are picked.
        /// </summary>
        public MultiRunActionModes ActionMode { get; set; }

        /// <summary>
        /// The distance (in feet) from the ends of a run to its first and last hanger.
        /// </summary>
        public double BottomOffset { get; set; }

        /// <summary>
        /// The distance (in feet) between the hangers of a run.
        /// </summary>
        public double TopOffset { get; set; }

        /// <summary>
        /// How close (in feet) to a joint a hanger may come before it is moved onto it.
        /// </summary>
        public double ConnectorAvoidance { get; set; }

        /// <summary>
        /// The hangers carry the insulation of the run.
        /// </summary>
        public bool IncludeInsulation { get; set; }

        /// <summary>
        /// The name of the fabrication hanger (the button's condition) that is placed.
        /// </summary>
        public string HangerName { get; set; }

        /// <summary>
        /// The fabrication service the hanger is taken from.
        /// </summary>
        public int ServiceId { get; set; } = -1;

        /// <summary>
        /// The service button and condition of the hanger, found by <see cref="Initialize"/>;
        /// a null button when the service has no hanger of that name.
        /// </summary>
        public (FabricationServiceButton Button, int Condition) Button { get; private set; }

        /// <summary>
        /// Finds the service button of the hanger in the document's fabrication configuration.
        /// </summary>
        public void Initialize(Document document)
        {
            Button = RevitExtensions2.FindServiceButton(document, HangerName, ServiceId, Toggle.Off);
        }
    }
}
