/*
 * Wraps one system type data entry as a grid row, showing family, type, display and system-type
 * names plus the preferred junction type of the held Revit element type. The base constructor sets
 * up a status tracker and starts `ElementType` at the template instance. The parameter hooks here
 * are placeholders: reads return null, and the read-only and set results come from stored flags.
 * Subclasses override these hooks to work on a real element type.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Electrical;
using Autodesk.Revit.DB.Mechanical;
using Autodesk.Revit.DB.Plumbing;
using alleBex.Core.Revit.UI;

namespace alleBex.Core.Revit.SystemFamilies.Forms
{
	internal partial class ElementTypeViewData : IStatusProvider
{
	public ElementType ElementType
	{
		get;
		protected set;
	}

	public SystemTypeDataEntry SystemTypeData { get; }

		internal ElementTypeViewData(SystemTypeDataEntry systemTypeData)
{
	// The tracker's flag comes from stored data, and its status text is set right after
	// construction.
	this.StatusInfo = new ChangeTracker(ResourceData.ReadInt32(7408) != 0, StringFuncCache.Cache)
	{
		StatusText = InstanceHolder07713.Call()
	};
	// Starts as the template, and subclasses can replace it through the protected setter.
	this.ElementType = TemplateElementTypeHolder.Template;
	SystemTypeData = systemTypeData;
}

		public virtual string FamilyName => AmberDuneHolder.Invoke(this.SystemTypeData);

		public virtual string FamilyType => "";

		/// <summary>
		/// Gives an empty string both when no entry is held and when the lookup returns null.
		/// </summary>
		public virtual string DisplayName => (this.SystemTypeData == null ? null : SingletonHolder00111.Call(this.SystemTypeData))
			?? "";

		public string SystemTypeName => (this.SystemTypeData == null ? null : GildedCairn.Call(this.SystemTypeData))
			?? "";

		public string PreferredJunctionType
		{
			get
		{
				// Tests run in order: cable tray, then conduit, duct (read through its routing
				// preference manager), then flex pipe. Any other type gives an empty string.
				ElementType elementType = this.ElementType;
				CableTrayType cableTrayType = elementType as CableTrayType;
				ConduitType conduitType;
				if (cableTrayType == null)
				{
					conduitType = elementType as ConduitType;
					if (conduitType != null)
					{
						return conduitType.PreferredJunctionType.ToString();
					}

					DuctType ductType = elementType as DuctType;
					if (ductType != null)
					{
						return ductType.RoutingPreferenceManager.PreferredJunctionType.ToString();
					}

					FlexPipeType flexPipeType = elementType as FlexPipeType;
					if (flexPipeType != null)
					{
						return flexPipeType.PreferredJunctionType.ToString();
					}

					return "";
				}

				JunctionType junctionType = cableTrayType.PreferredJunctionType;
				return junctionType.ToString();
			}
}

		public virtual ChangeTracker StatusInfo
{
	get;
}

		/// <summary>
		/// Without a parameter source there is no value, so every id reads as null.
		/// </summary>
		public virtual object GetPropertyValue(ElementId builtInParameterElementId) => null;

		public virtual bool IsPropertyReadOnly(ElementId builtInParameterElementId) => ResourceData.ReadInt32(7400) != 0;
		
		public virtual bool SetPropertyValue(ElementId builtInParameterElementId, object value) => ResourceData.ReadInt32(7404) != 0;

		public virtual void MakeEditable() { }
	}
}
