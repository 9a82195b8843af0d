/*
 * Records one point in two frames: its local coordinate as given, and a project coordinate made by
 * applying an optional transform. It also keeps a reference for the point.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
	internal sealed class ConnectorMatch
	{
		private readonly XYZ projectCoordinate;

		private readonly XYZ localCoordinate;

		private readonly Reference localPointReference;

		public XYZ ProjectCoordinate => projectCoordinate;

		public XYZ LocalCoordinate => localCoordinate;

		public Reference LocalPointReference => localPointReference;

		public ConnectorMatch(Point point, Transform transform)
		{
			localCoordinate = point.Coord;
			XYZ transformed;
			if (transform != null)
			{
				// localCoordinate is assigned above, before PlaneFactory.Invoke(this) runs, so
				// that call sees the field already set.
				transformed = SingletonHolder1136.Invoke(transform, PlaneFactory.Invoke(this));
			}
			else
			{
				transformed = null;
			}
			// With no transform, the value from PlaneFactory is used unchanged.
			projectCoordinate = transformed ?? PlaneFactory.Invoke(this);
			localPointReference = ResourceLocator.Call(point);
		}

		public ConnectorMatch(XYZ point, Transform transform)
		{
			localCoordinate = point;
			XYZ transformed;
			if (transform != null)
			{
				transformed = SingletonHolder1136.Invoke(transform, PlaneFactory.Invoke(this));
			}
			else
			{
				transformed = null;
			}
			projectCoordinate = transformed ?? PlaneFactory.Invoke(this);
			// A bare XYZ has no geometry of its own, so the reference comes from ReferenceHolder.
			localPointReference = ReferenceHolder.Reference;
		}
	}
}
