/*
 * Carries a spool assembly element id and an array of part ids for a document task, and derives
 * the task's name from the assembly element.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
	internal sealed class SpoolPartMergeTask : DocumentTask
	{
		private ElementId spoolAssemblyId;
		private ElementId[] partIdsToMerge;
		/// <summary>
		/// Computed anew on every read, so the spool assembly id must already be set and must lead
		/// to an element that converts to an assembly instance.
		/// </summary>
		public override string TaskName
		{
			get
			{
				return SingletonHolder046.GetName(AssemblyInstanceCaster.ToAssemblyInstance(Holder0532.GetElement(Holder031.GetTaskDocument(this), SpoolAssemblyIdReader.GetSpoolAssemblyId(this))));
			}
		}
		public ElementId SpoolAssemblyId
		{
			get
			{
				return spoolAssemblyId;
			}
			set
			{
				spoolAssemblyId = value;
			}
		}
		public ElementId[] PartIdsToMerge
		{
			get
			{
				return partIdsToMerge;
			}
			set
			{
				partIdsToMerge = value;
			}
		}
		public SpoolPartMergeTask()
		{
		}
	}
}
