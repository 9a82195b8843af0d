/*
 * Revit command that opens the configuration form for properties-panel settings of the active
 * document. It fills the external command base's button text, help link and icon hooks from
 * resources, and reports Succeeded once the form call returns.
 */
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using alleBex.Core.Revit.Utilities;
using alleBex.Revit.Fabrication.Addin.Properties;
using Resources = alleBex.Revit.Fabrication.Addin.Properties.Resources;
using System.IO;
using System.Reflection;

namespace alleBex
{
	[Regeneration(RegenerationOption.Manual)]
	[Transaction(TransactionMode.Manual)]
	internal sealed class PropertiesPanelConfigCommand : ExternalCommandBase
	{
		internal static string HelpLinkUrl { get; set; }

		protected override string ButtonText => Resources.PanelProperties_CommandText;

		/// <summary>
		/// Creates a throwaway panel-1 command only to read its CommandName into the formatted
		/// display name.
		/// </summary>
		protected override string DisplayName => string.Format(Resources.PanelPropertiesConfig_DisplayName, new PropertiesPanel1Command().CommandName);

		public override string HelpUrl => Resources.PanelPropertiesConfigHelp_Url;

		public override Stream IconResource => ReflectionExtensions.OpenEmbeddedResource(Assembly.GetExecutingAssembly(), Resources.Panel_Properties_Image_Path);

		protected override Result ExecuteCommand(ExternalCommandData commandData, ref string message, ElementSet elements)
		{
			// Needs a document open in Revit, because the active UI document's Document is passed
			// straight to the form.
			RevitConfigurationExtensions.ShowConfigurationForm<PropertiesPanelConfigurationData>(commandData.Application.ActiveUIDocument.Document);
			return Result.Succeeded;
		}
	}
}
