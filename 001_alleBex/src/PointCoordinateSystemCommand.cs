/*
 * Defines an external Revit command that runs under a manual transaction with manual regeneration.
 * Its button text, display name, help URL and icon come from overridden properties. Executing it
 * opens the configuration form for PointCoordinateSystemData with a value derived from the command
 * data.
 */
#region Namespaces
using Autodesk.Revit.DB;
using System.Windows.Forms;
using Autodesk.Revit.UI;
using Autodesk.Revit.Attributes;
using alleBex.Core.Revit.Points;

#endregion

namespace alleBex {
	[Transaction( TransactionMode.Manual ), Regeneration( RegenerationOption.Manual )]
	internal sealed class PointCoordinateSystemCommand : ExternalCommandBase {
		#region Constants

		protected override string ButtonText => QueueDrainer.Invoke();

		/// <summary>
		/// A new PointManagerCommand is created only to read its CommandName, which is combined
		/// with another string to form the display name.
		/// </summary>
		protected override string DisplayName =>
			Lahar.Invoke( SlotHolder1082.Invoke(), new PointManagerCommand().CommandName );

		#endregion

		#region Fields

		internal static string HelpLinkUrl { get; set; }

		#endregion

		#region Properties

		public override string HelpUrl => SingletonHolder1043.Invoke();

		/// <summary>
		/// The icon is opened as an embedded resource stream rather than loaded from a file path.
		/// </summary>
		public override System.IO.Stream IconResource =>
			ReflectionExtensions.OpenEmbeddedResource( IconResourceNames.Invoke(), StringResource.ReadString( 87698 ) );

		#endregion

		#region Protected methods

		protected override Result ExecuteCommand(
			ExternalCommandData commandData, ref string message, ElementSet elements ) {
			// The form's argument comes from commandData passed through three chained calls,
			// innermost first.
			var result = RevitConfigurationExtensions.ShowConfigurationForm<PointCoordinateSystemData>(
				StaticHolder274.Call( StaticHolder1164.Call( SingletonHolder114.Call( commandData ) ) ) );

			// The returned Result is read from resource data and does not depend on the form's
			// result.
			return (Result)ResourceData.ReadInt32( 16732 );
		}

		#endregion
	}
}
