namespace alleBex
{
    using System.Linq;
    using Autodesk.Revit.DB;
    using Core.Revit.HangerPlacement;

    // The members of the trapeze placement that its first piece uses but does not define.
    internal sealed partial class TrapezeHangerPlacement
    {
        /// <summary>
        /// The hanger carries a single run, so it hangs from one attachment instead of a strut
        /// between rods.
        /// </summary>
        private bool IsSingleAttachment => PlacementFamily.Elements.Length == 1;

        /// <summary>
        /// Sizes each rod to the structure above it and sets how it attaches there. A rod that
        /// meets something on its way up keeps its length but is flagged for a beam offset when
        /// the profile hangs such rods from beam clamps; the hanger counts as clear of collisions
        /// when no rod met anything.
        /// </summary>
        protected override void PlaceHangers()
        {
            bool anyClash = false;
            for (int index = 0; index < RodPositions.Length; index++)
            {
                (int id, XYZ pos) rod = RodPositions[index];
                Line rodLine = GetRodLine(index);
                Line flatLine = rodLine == null ? null : RevitExtensions2.FlattenLine(rodLine);
                HangerPlacer placer = new HangerPlacer(this, new BeamOffset(rod.pos, flatLine, RodDiameter));
                if (!placer.ApplyRodLength())
                {
                    continue;
                }

                UpdateHangerRodSize(rod.id, placer.Adjustment.RodLength);
                UpdateAttachment(rod.id, PlacementProfile.RodHangerAttachment);

                if (placer.Clashes.HasClash)
                {
                    anyClash = true;
                    if (PlacementProfile.UseBeamClampForBeamOffset && PlacementProfile.RodHangerAttachment == TrapezeHangerAttachment.BeamClamp)
                    {
                        RodsWithBeamOffset.Add(rod.id);
                    }
                }
            }

            HangerAvoidedCollision = !anyClash;
        }
    }
}
