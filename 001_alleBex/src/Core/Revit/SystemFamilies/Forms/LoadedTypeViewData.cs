/*
 * An element type already loaded in the document. Its names come from the Revit type itself, and
 * all parameter reads, writes and read-only checks go through `ParameterCache`.
 */
using Autodesk.Revit.DB;
using alleBex.Core.Revit.UI;
using System;

namespace alleBex.Core.Revit.SystemFamilies.Forms
{
	internal sealed partial class LoadedTypeViewData : ElementTypeViewData
{
	/// <summary>
	/// The base constructor runs first, but this constructor then always throws, so no instance can
	/// be made through it.
	/// </summary>
	public LoadedTypeViewData()
		: base(SystemTypeEntryHolder.SystemTypeEntry)
	{
		throw new InvalidOperationException();
	}

	private ParametricElement ParameterCache
{
	get;
}

		public override string FamilyName => this.ElementType.FamilyName;

		public override string FamilyType => this.ElementType.Name;

		public override string DisplayName { get; }

		/// <summary>
		/// This override holds its own tracker, so callers never see the tracker the base
		/// constructor built.
		/// </summary>
		public override ChangeTracker StatusInfo { get; } = new ChangeTracker(ResourceData.ReadInt32(7468) != 0, StringFuncCache.Cache);

		public override object GetPropertyValue(ElementId builtInParameterElementId) => this.ParameterCache.GetValue(builtInParameterElementId);

		public override bool IsPropertyReadOnly(ElementId builtInParameterElementId) => this.ParameterCache.IsParameterReadOnly(builtInParameterElementId);

		public override bool SetPropertyValue(ElementId builtInParameterElementId, object value) => this.ParameterCache.SetValue(builtInParameterElementId, value);

		/// <summary>
		/// Cached parameter edits are committed first, and only then is the tracker moved to its
		/// stored state.
		/// </summary>
		public override void MakeEditable()
		{
			this.ParameterCache.CommitChanges();
			this.StatusInfo.State = (ChangeTrackerState)ResourceData.ReadInt32(7464);
		}
	}
}
