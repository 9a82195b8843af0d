using Autodesk.Revit.DB;

namespace alleBex.Core.Revit.SystemFamilies.Forms
{
	internal sealed partial class LoadedTypeViewData
	{
		/// <summary>
		/// A row for a type in the model, with the library entry of the same name (null when the
		/// library has none). Its display name is the entry's, else the type's name.
		/// </summary>
		public LoadedTypeViewData(ElementType type, SystemTypeDataEntry systemTypeData)
			: base(systemTypeData)
		{
			this.ElementType = type;
			this.ParameterCache = new ParametricElement(type, true);
			this.DisplayName = string.IsNullOrEmpty(systemTypeData?.DisplayName) ? type.Name : systemTypeData.DisplayName;
		}

		/// <summary>
		/// The type is in the model already.
		/// </summary>
		public override bool IsPlaceable => false;
	}
}
