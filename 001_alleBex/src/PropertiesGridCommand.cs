/*
 * Revit command that shows or hides a dockable pane hosting PropertiesGridControl. The overridden
 * properties give the base class its button text, display name, help link, embedded icon and
 * transaction-group setting, and execution hands off to DockablePaneRegistry.TogglePane.
 */
using System.Windows.Forms;

using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

using alleBex.Mechanical.Revit.PropertiesPanel;

namespace alleBex
{
	/// <summary>
	/// Manual transaction mode means Revit opens no transaction around the command itself.
	/// </summary>
	[Regeneration(RegenerationOption.Manual), Transaction(TransactionMode.Manual)]
	internal sealed class PropertiesGridCommand : ExternalCommandBase
	{
		public PropertiesGridCommand()
		{ }

		protected override string ButtonText
		{
			get { return CommandLabels.GetPropertiesGridButtonText(); }
		}

		protected override string DisplayName
		{
			get
			{
				return Lahar.Format
				(
					InstanceHolder056.GetPropertiesGridDisplayNameFormat(),
					CommandName
				);
			}
		}

		public override string HelpUrl
		{
			get { return StringResource.ReadString(276842); }
		}

		public override System.IO.Stream IconResource
		{
			get
			{
				return
				ReflectionExtensions.OpenEmbeddedResource
				(
					AssemblyProvider.GetAssembly(),
					StringResource.ReadString(276955)
				);
			}
		}

		protected override bool UsesTransactionGroup
		{
			// Any nonzero stored value turns the transaction group on; only zero turns it off.
			get { return ResourceData.ReadInt32(58076) != 0; }
		}

		protected override Result ExecuteCommand(ExternalCommandData commandData, ref string message, ElementSet elements)
		{
			// The toggle's Result is returned as is, so its success or failure becomes the
			// command's outcome.
			return DockablePaneRegistry.TogglePane<PropertiesGridControl>();
		}
	}
}
