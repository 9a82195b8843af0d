using Autodesk.Revit.DB;

namespace alleBex
{
	/// <summary>
	/// Job that merges the parts listed in PartIdsToMerge into the spool assembly named by
	/// SpoolAssemblyId.
	/// </summary>
	internal sealed class SpoolPartMergeTask : DocumentTask
	{
		private ElementId spoolAssemblyId;
		/// <summary>
		/// Null until set; the setter stores the given array itself.
		/// </summary>
		private ElementId[] partIdsToMerge;
		public override string TaskName
		{
			get
			{
				// The display name is derived from the assembly instance resolved through this
				// task.
				return SingletonHolder046.ec2d74bf3d0b90b77cdf0b75d79b761a960(AssemblyInstanceCaster.ToAssemblyInstance(Holder0532.ec2d74bf3d0b90b77cdf0b75d79b761a960(Holder031.ec2d74bf3d0b90b77cdf0b75d79b761a960(this), ec376576dbfb8cfced795cda27a74fbf0c0.GetSpoolAssemblyId(this))));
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
