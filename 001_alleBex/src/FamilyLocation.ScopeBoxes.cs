using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
	internal partial class FamilyLocation
	{
		/// <summary>
		/// The scope box value of a location that has none assigned.
		/// </summary>
		internal static string UnassignedScopeBox => Properties.Resources.UnassignedScopeBox;

		/// <summary>
		/// The names of the scope boxes of the active document.
		/// </summary>
		internal static string[] GetScopeBoxNames() =>
			new FilteredElementCollector(DocumentProvider.ActiveDocument)
				.OfCategory(BuiltInCategory.OST_VolumeOfInterest)
				.WhereElementIsNotElementType()
				.Select(scopeBox => scopeBox.Name)
				.Distinct()
				.ToArray();
	}
}
