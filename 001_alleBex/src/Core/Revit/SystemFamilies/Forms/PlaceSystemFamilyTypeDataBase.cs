/*
 * Abstract description of a placeable system family. Subclasses supply its categories, family
 * name, value-string columns, default parameters, and a factory that turns a
 * `SystemTypeConfiguration` into entries. Each instance owns a binding list, configured by the
 * same two helpers as the placement control's list. The static constructor fills the shared ignore
 * set before the type is first used.
 */
using Autodesk.Revit.DB;
using DevExpress.XtraGrid.Columns;
using System.Collections.Generic;
using System.ComponentModel;

namespace alleBex.Core.Revit.SystemFamilies.Forms
{
	internal abstract partial class PlaceSystemFamilyTypeDataBase
	{
		internal abstract BuiltInCategory[] Categories { get; }
		internal abstract string SystemFamilyName { get; }
		internal abstract List<GridColumn> ColumnsToUseValueStringOn { get; }

		/// <summary>
		/// Builds the entries for this family from the given configuration.
		/// </summary>
		internal abstract SystemTypeDataEntry[] CreateTypeData(SystemTypeConfiguration backend);

		internal abstract string[] DefaultParameters { get; set; }

		protected PlaceSystemFamilyTypeDataBase()
		{
			BindingList<ElementTypeViewData> bindingList = new BindingList<ElementTypeViewData>();
			HolderKiloTwo.Invoke(bindingList, ResourceData.ReadInt32(7476) != 0);
			Holder616.Invoke(bindingList, ResourceData.ReadInt32(7480) != 0);
			this.Data = bindingList;
		}

		internal BindingList<ElementTypeViewData> Data { get; }

		/// <summary>
		/// A single static set shared by every subclass. Its values come from stored data, and
		/// since duplicates collapse it may hold fewer than seven.
		/// </summary>
		public static HashSet<BuiltInParameter> ParametersToIgnore
{
	get;
}

		static PlaceSystemFamilyTypeDataBase()
{
	HashSet<BuiltInParameter> hashSet = new HashSet<BuiltInParameter>();
	hashSet.Add((BuiltInParameter)ResourceData.ReadInt32(7484));
	hashSet.Add((BuiltInParameter)ResourceData.ReadInt32(7488));
	hashSet.Add((BuiltInParameter)ResourceData.ReadInt32(7492));
	hashSet.Add((BuiltInParameter)ResourceData.ReadInt32(7496));
	hashSet.Add((BuiltInParameter)ResourceData.ReadInt32(7500));
	hashSet.Add((BuiltInParameter)ResourceData.ReadInt32(7504));
	hashSet.Add((BuiltInParameter)ResourceData.ReadInt32(7508));
	PlaceSystemFamilyTypeDataBase.ParametersToIgnore = hashSet;
}
}
}
