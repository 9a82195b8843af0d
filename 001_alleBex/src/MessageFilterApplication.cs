/*
 * Supplies ribbon button text, display name, help URL and an icon for a manual-transaction Revit
 * command.
 */
using Autodesk.Revit.Attributes;
using System.IO;

#nullable enable

namespace alleBex {
	[Regeneration(RegenerationOption.Manual), Transaction(TransactionMode.Manual)]
	internal sealed partial class MessageFilterApplication : ExternalCommandBase {

		protected override string ButtonText {
			get {
				return SingletonHolder23.Get();
			}
		}

		protected override string DisplayName {
			get {
				return SelfInstanceHolder088.Get();
			}
		}

		internal static string HelpLinkUrl { get; set; }

		public override string HelpUrl {
			get {
				return StaticHolder353.Get();
			}
		}

		public override Stream IconResource {
			get {
				// The icon name is resolved from the shared name source and a resource string each
				// time this property is read.
				return ReflectionExtensions.OpenEmbeddedResource(IconResourceNames.Get(), StringResource.ReadString(154240));
			}
		}
	}
}
