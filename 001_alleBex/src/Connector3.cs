/*
 * Answers position queries for a branch route with two position ranges and an array of wires.
 * FindElement gates on the placement range, then returns the segment of the first wire whose
 * HitTest accepts the position. IsCovered builds on that lookup.
 */
using System.Linq;

namespace alleBex
{
    internal sealed record Connector3(BranchRoute Run, double End1, double End2, double PlacementStart, double PlacementEnd, Wire[] Elements)
    {
        public bool IsWithinStartRange(double position)
        {
            // Both bounds are widened by UnitScale, so End1 = 10, End2 = 20 and UnitScale = 1 test
            // against 9 to 21.
            return NumericExtensions.IsBetween(position, this.End1 - BranchRouteBuilder.UnitScale, this.End2 + BranchRouteBuilder.UnitScale, ResourceData.ReadInt32(35932) != 0);
        }

        public bool IsWithinEndRange(double position)
        {
            return NumericExtensions.IsBetween(position, this.PlacementStart - BranchRouteBuilder.UnitScale, this.PlacementEnd + BranchRouteBuilder.UnitScale, ResourceData.ReadInt32(35936) != 0);
        }

        public bool IsCovered(double position)
        {
            // With no matching wire, coverage falls back to the widened placement range. With a
            // match, the result is the flag read from ResourceData.
            if (this.FindElement(position) == null)
            {
                return this.IsWithinEndRange(position);
            }
            return ResourceData.ReadInt32(35940) != 0;
        }

        public InsulatedSegment FindElement(double position)
        {
            if (!this.IsWithinEndRange(position))
            {
                return null;
            }
            // Elements are scanned in array order, so the first wire whose HitTest accepts the
            // position wins.
            Wire x = System.Linq.Enumerable.FirstOrDefault<Wire>(this.Elements, element => element.HitTest(position));
            if (x is null)
            {
                return null;
            }
            var (segment, _, _, _, _) = x;
            return segment;
        }
    }
}
