using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    // The members of the hanger placer that its first piece uses but does not define: the
    // clearance test of the rod and the two ways a clash is resolved.
    internal sealed partial class HangerPlacer
    {
        /// <summary>
        /// A preview only tests the rod where it stands: clashes are recorded, nothing is moved.
        /// </summary>
        public bool IsPreview { get; set; }

        /// <summary>
        /// After the rod length is known: a rod in the way of something is moved along its run
        /// or, failing that, raised; a rod of fixed length is only raised.
        /// </summary>
        private void AdjustRodLength(bool isFixedLength)
        {
            if (IsPositionClear() || IsPreview)
            {
                return;
            }
            if (isFixedLength)
            {
                ResetAndAdjustVertically();
                return;
            }
            if (!ResolveClash(false))
            {
                ResetAndAdjustVertically();
            }
        }

        /// <summary>
        /// Another hanger in the way: this one moves on along the run, past it.
        /// </summary>
        private bool ResolveHangerClash()
        {
            return ResetAndMoveAlongRun(true);
        }

        /// <summary>
        /// Tests the rod as it now stands, from its top point up to the allowed rod length: the
        /// nearest element other than the hanger itself that the rod meets before its end is the
        /// clash. Records the clash in <see cref="Clashes"/>; true when the rod is clear.
        /// </summary>
        private bool IsPositionClear()
        {
            Element obstruction = null;
            if (View != null)
            {
                ReferenceIntersector intersector = new ReferenceIntersector(View) { FindReferencesInRevitLinks = true };
                double reach = AllowedRodLength - NumericExtensions.IsAlmostEqualToTolerance;
                obstruction = intersector.Find(RodTopPoint, XYZ.BasisZ)
                    .Where(hit => hit.Proximity < reach)
                    .OrderBy(hit => hit.Proximity)
                    .Select(hit => Document.GetElement(hit.GetReference().ElementId))
                    .FirstOrDefault(element => element != null && (Hanger == null || element.Id != Hanger.Id));
            }

            Clashes.TestElement(obstruction);
            Clashes.HasClash = obstruction != null;
            Clashes.IsLinked = obstruction is RevitLinkInstance;
            Clashes.IsHanger = obstruction != null && RevitExtensions.IsHangerFamilyInstance(obstruction);
            return obstruction == null;
        }
    }
}
