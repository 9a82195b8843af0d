using Autodesk.Revit.DB;

namespace alleBex;

// The members of the rod hanger layout that its first piece uses but does not define.
internal sealed partial class RodHangerLayout
{
    /// <summary>
    /// Marks whether the hanger was placed clear of every collision (see
    /// <see cref="HangerPlacementBase.HangerAvoidedCollision"/>).
    /// </summary>
    internal bool AvoidedCollision
    {
        set => HangerAvoidedCollision = value;
    }

    internal sealed partial class DelegateCache
    {
        /// <summary>
        /// A run of the placement that is not a fabrication part: fabrication hangers cannot be
        /// hosted on it.
        /// </summary>
        internal bool MatchesRun(ElementRun run)
        {
            return !(run.ElementInfo.RevitElement is FabricationPart);
        }
    }
}
