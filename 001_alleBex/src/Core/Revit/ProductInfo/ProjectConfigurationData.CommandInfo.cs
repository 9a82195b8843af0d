using alleBex.Core.Revit.ProductInfo.Forms;

namespace alleBex.Core.Revit.ProductInfo
{
	public partial class ProjectConfigurationData : IRevitAddInForm
	{
		/// <summary>
		/// The project configuration is edited in the cloud project dashboard.
		/// </summary>
		internal override ICommandInfo GetCommandInfo() => new LorbenixDashboardDialog();
	}
}
