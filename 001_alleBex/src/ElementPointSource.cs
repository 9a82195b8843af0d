/*
 * Wraps a Revit element as a point record, so the record's Element is the wrapped element and its
 * point is built from three values computed from this record.
 */
#region Namespaces
#endregion

namespace alleBex
{
	internal sealed class ElementPointSource : PointRecord
	{
		readonly Autodesk.Revit.DB.Element Source;

		public ElementPointSource( Autodesk.Revit.DB.Element element ) { Source = element; }

		public Autodesk.Revit.DB.Element SourceElement => Source;

		/// <summary>
		/// The record stands for the wrapped element.
		/// </summary>
		internal override Autodesk.Revit.DB.Element Element => Source;

		/// <summary>
		/// Each helper receives this record, and their three results are passed together to build
		/// the returned XYZ.
		/// </summary>
		public Autodesk.Revit.DB.XYZ GetPoint() =>
			SingletonHolder0774.Invoke( Holder865.Invoke( this ), SingletonHolder059.Invoke( this ), ChartAxis.Invoke( this ) );
	}
}
