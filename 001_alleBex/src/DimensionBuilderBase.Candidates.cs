using System;
using Autodesk.Revit.DB;

namespace alleBex
{
	internal partial class DimensionBuilderBase
	{
		/// <summary>
		/// Angle tolerance (as a sine or cosine) for the direction tests of the candidate filters.
		/// </summary>
		protected const double DirectionTolerance = 1e-6;

		/// <summary>
		/// A face can carry a dimension only when it has a reference to dimension to.
		/// </summary>
		private static bool IsCandidateFace(PlanarFace face)
		{
			return face != null && face.Reference != null;
		}

		private static bool IsPerpendicularTo(XYZ first, XYZ second)
		{
			if (first == null || second == null || first.IsZeroLength() || second.IsZeroLength())
			{
				return false;
			}

			return Math.Abs(first.Normalize().DotProduct(second.Normalize())) < DirectionTolerance;
		}

		private static bool IsParallelTo(XYZ first, XYZ second)
		{
			if (first == null || second == null || first.IsZeroLength() || second.IsZeroLength())
			{
				return false;
			}

			return first.Normalize().CrossProduct(second.Normalize()).GetLength() < DirectionTolerance;
		}

		private sealed partial class EdgeSearchContext
		{
			/// <summary>
			/// A solid edge marks a position along the search line when it is straight, has a
			/// reference and runs across the search direction, as a face does whose normal follows
			/// it.
			/// </summary>
			internal bool IsCandidateEdge(Edge edge)
			{
				return edge != null && edge.Reference != null && edge.AsCurve() is Line line && IsPerpendicularTo(line.Direction, startPoint);
			}

			/// <summary>
			/// The fallback over the faces' edge loops takes every straight edge that has a
			/// reference, whatever its direction.
			/// </summary>
			internal bool IsCandidateLoopEdge(Edge edge)
			{
				return edge != null && edge.Reference != null && edge.AsCurve() is Line;
			}

			/// <summary>
			/// In a plan view an edge shows as a line only when it lies across the view direction;
			/// of those, the ones running along the end line's direction are kept.
			/// </summary>
			internal bool IsEdgeInView(ValueTuple<Reference, Line> edgeLine)
			{
				Line line = edgeLine.Item2;
				if (line == null)
				{
					return false;
				}

				XYZ viewDirection = context.sourceElement.TransformDirection(context.owner.ViewDirection);
				return IsPerpendicularTo(line.Direction, viewDirection) && IsParallelTo(line.Direction, endPoint);
			}
		}
	}
}
