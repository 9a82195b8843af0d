/*
 * Nested helper contexts for PointManager. AddPointContext adds a fresh editable row, skipping
 * record-backed and linked points. NewRowContext labels a row through the manager. NameContext
 * compares candidates against one stored point, either by reference or by number prefix.
 */
using alleBex.Core.Revit.UI;

namespace alleBex.Core.Revit.Points.Forms
{
	internal sealed partial class PointManager
	{
		internal sealed partial class AddPointContext
		{
			internal void AddPoint(PointManagerData pointData)
			{
				if (pointData.ComputedPointSource != null)
					return;
				if (pointData.IsLinkedPoint)
					return;
				// A number is requested from the manager before the row gets its tracker state and
				// joins pointDataList.
				pointData.Number = Manager.ResolveNumber(string.Empty);
				ChangeTrackerGrid.SetChangeState(pointData, (ChangeTrackerState)ResourceData.ReadInt32(101560));
				pointDataList.Add(pointData);
			}
		}

		internal sealed class NewRowContext
		{
			public PointManager Manager;
			public PointManagerData row;

			internal string GetRowLabel()
			{
				return Manager.GetName(row);
			}
		}

		internal sealed class NameContext
		{
			public PointManagerData point;

			internal bool IsSamePoint(PointManagerData candidate) => (ReferenceEquals(candidate, point) ? 1 : 0) == ResourceData.ReadInt32(101564);

			/// <summary>
			/// The comparison is ordinal, so a candidate numbered "A10" matches a stored "A1".
			/// </summary>
			internal bool MatchesNumber(PointManagerData candidate) => StringExtensions.StartsWithOrdinal(candidate.Number, point.Number);
		}
	}
}
