/*
 * Revit command for properties panel 1. Running it toggles the dockable pane that hosts
 * PropertiesPanel1Control and returns that call's result.
 */
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using alleBex.Core.Revit.Utilities;

namespace alleBex
{
	/// <summary>
	/// Manual modes mean Revit opens no transaction of its own around this command.
	/// </summary>
	[Regeneration(RegenerationOption.Manual)]
	[Transaction(TransactionMode.Manual)]
	internal sealed class PropertiesPanel1Command : PropertiesPanelCommandBase
	{
		internal const string CommandId = "F38E9A6C-8470-252C-0735-4E26601BEB64";

		/// <summary>
		/// BuildLabel in the base class uses this number to keep or drop the digit in labels.
		/// </summary>
		protected override int PanelOrder => 1;

		protected override Result ExecuteCommand(ExternalCommandData commandData, ref string message, ElementSet elements)
		{
			return DockablePaneRegistry.TogglePane<PropertiesPanel1Control>();
		}
	}
}
