/*
 * Shared base for numbered properties-panel commands, supplying button text, help link, icon and a
 * display name derived from the command name. Subclasses provide only PanelOrder, which BuildLabel
 * uses to shape the label.
 */
using alleBex.Revit.Fabrication.Addin.Properties;
using System.IO;
using System.Reflection;

namespace alleBex
{
	internal abstract class PropertiesPanelCommandBase : ExternalCommandBase
	{
		internal static string HelpLinkUrl { get; set; }

		protected abstract int PanelOrder { get; }

		protected PropertiesPanelCommandBase()
		{
		}

		/// <summary>
		/// Removes one resource string from CommandName, then replaces each occurrence of the order
		/// digits. They stay as they are, or are removed when omitOrder is true. It then swaps one
		/// resource string for another and trims. For example, with order 1 and omitOrder, every
		/// "1" disappears.
		/// </summary>
		internal string BuildLabel(bool omitOrder = false)
		{
			string baseName = StringExtensions.ReplaceAll(CommandName, StringResource.ReadString(116185), "");
			string orderText = PanelOrder.ToString();
			string replacement = omitOrder ? "" : PanelOrder.ToString();
			return StringExtensions.ReplaceAll(baseName, orderText, replacement)
				.Replace(StringResource.ReadString(1965), StringResource.ReadString(1962))
				.Trim();
		}

		protected override string ButtonText => Resources.PanelProperties1_CommandText;

		/// <summary>
		/// Passes true so the panel number is left out of the display name.
		/// </summary>
		protected override string DisplayName => string.Format(Resources.PanelProperties1_DisplayName, BuildLabel(true));

		public override string HelpUrl => Resources.ShowPropertiesPanel1Help_Url;

		public override Stream IconResource => ReflectionExtensions.OpenEmbeddedResource(Assembly.GetExecutingAssembly(), StringResource.ReadString(116198));

		protected override bool UsesTransactionGroup => false;
	}
}
