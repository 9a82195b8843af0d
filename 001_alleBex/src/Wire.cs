#region Namespaces
using System;
#endregion

namespace alleBex
{
    /// <summary>
    /// Contains the data for a single pipe or duct run
    /// </summary>
    /// <param name="Element">The segment to which this run belongs.</param>
    /// <param name="End1">The first end of the run.</param>
    /// <param name="End2">The second end of the run.</param>
    /// <param name="Taps">Any taps the run might have, as start and end locations.</param>
    /// <param name="ConnectorAvoidance">Offset kept clear at both ends.</param>
    internal sealed record Wire(InsulatedSegment Element, double End1, double End2, (double, double)[] Taps, double ConnectorAvoidance)
    {
        /// <summary>
        /// The first end moved in by the connector avoidance.
        /// </summary>
        public double UpperBound => this.End1 + this.ConnectorAvoidance;

        /// <summary>
        /// The second end moved in by the connector avoidance.
        /// </summary>
        public double LowerBound => this.End2 - this.ConnectorAvoidance;

        /// <summary>
        /// Checks whether the location lies between both ends, widened by the clearance.
        /// </summary>
        /// <param name="location">The location along the run.</param>
        public bool IsWithinSpan(double location)
        {
            // The span is widened by the clearance on both sides, and a stored flag decides
            // whether the ends count as inside.
            return NumericExtensions.IsBetween(location, this.End1 - BranchRouteBuilder.Clearance, this.End2 + BranchRouteBuilder.Clearance, ResourceData.ReadInt32(35808) != 0);
        }

        /// <summary>
        /// Checks the location against the bounds of the run and against its taps.
        /// </summary>
        /// <param name="location">The location along the run.</param>
        public bool HitTest(double location)
        {
            // The usable stretch is the ends moved in by the avoidance, then out by the clearance;
            // End1 0, End2 10, avoidance 1 and clearance 0.5 give 0.5 to 9.5.
            if (!NumericExtensions.IsBetween(location, this.UpperBound - BranchRouteBuilder.Clearance, this.LowerBound + BranchRouteBuilder.Clearance, ResourceData.ReadInt32(35812) != 0))
            {
                // The result for a location outside the usable stretch comes from stored data, not
                // from a fixed value.
                return ResourceData.ReadInt32(35816) != 0;
            }
            // Null taps are treated as no taps.
            var ar = this.Taps ?? Array.Empty<(double, double)>();
            foreach (var (left, right) in ar)
            {
                // Each tap is widened by the clearance, and the first tap that matches decides the
                // result.
                if (NumericExtensions.IsBetween(location, left - BranchRouteBuilder.Clearance, right + BranchRouteBuilder.Clearance, ResourceData.ReadInt32(35824) != 0))
                {
                    return ResourceData.ReadInt32(35828) != 0;
                }
            }
            // This is reached only when the location is inside the usable stretch and clear of
            // every tap.
            return ResourceData.ReadInt32(35836) != 0;
        }
    }
}
