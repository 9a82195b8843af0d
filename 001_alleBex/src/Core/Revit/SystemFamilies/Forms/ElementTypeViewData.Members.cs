using Autodesk.Revit.DB;

namespace alleBex.Core.Revit.SystemFamilies.Forms
{
	internal partial class ElementTypeViewData
	{
		/// <summary>
		/// The type a row stands on until a loaded type is given to it; none unless set, so a row
		/// of the library alone shows no junction type.
		/// </summary>
		internal static ElementType Template { get; set; }

		/// <summary>
		/// The group the library lists the type under; empty when the type is not in the library.
		/// </summary>
		public string Group => SystemTypeData?.Group ?? "";

		/// <summary>
		/// A row of the library whose type is not in the model yet: it can be loaded (placed in the
		/// model) and is read only until then.
		/// </summary>
		public virtual bool IsPlaceable => true;
	}
}
