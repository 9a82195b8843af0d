using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraGrid.Columns;

namespace alleBex.Core.Revit.SystemFamilies.Forms
{
	internal abstract partial class PlaceSystemFamilyTypeDataBase
	{
		/// <summary>
		/// The parameter columns of the placement grid that are shown; their cells of loaded types
		/// show the model's formatted value.
		/// </summary>
		internal IEnumerable<GridColumn> VisibleColumns { get; set; } = Enumerable.Empty<GridColumn>();
	}
}
