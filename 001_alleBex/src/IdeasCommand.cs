/*
 * Defines a Revit external command that, when run, hands the value from Host095 to Cinder3 and
 * returns a Result read from ResourceData. Unlike the help command, the value used on execution
 * (Host095) and the HelpUrl (Slot042) come from different holders. The class also exposes two
 * static string properties, HelpLinkUrl and IdeasPageUrl, each a plain accessor over its own
 * static field.
 */
namespace alleBex
{
    using System;
    using System.IO;
    using alleBex.Core.Revit.Framework;

    [Autodesk.Revit.Attributes.Regeneration(Autodesk.Revit.Attributes.RegenerationOption.Manual), Autodesk.Revit.Attributes.Transaction(Autodesk.Revit.Attributes.TransactionMode.Manual)]
    internal sealed class IdeasCommand : ExternalCommandBase
    {
        private static string helpLinkUrl;
        private static string ideasPageUrl;
        public IdeasCommand()
        {
        }

        protected override bool RequiresGate
        {
            get
            {
                // RequiresGate reads an offset different from the help command's, so the two
                // commands can be gated independently.
                return ResourceData.ReadInt32(0x85C8) != 0;
            }
        }

        protected override string ButtonText
        {
            get
            {
                return VesperSlot.Invoke();
            }
        }

        protected override string DisplayName
        {
            get
            {
                // The display name comes straight from a holder, without the Lahar composition
                // that the EULA, help and record commands use.
                return StaticHolder099.Invoke();
            }
        }

        public override Stream IconResource
        {
            get
            {
                // The icon resource name is read from StringResource at this command's own offset.
                return ReflectionExtensions.OpenEmbeddedResource(IconResourceNames.Invoke(), StringResource.ReadString(0x28CFE));
            }
        }

        protected override Type CommandType
        {
            get
            {
                return TypeResolver.Invoke(ProviderTypeHandle.GetTypeHandle());
            }
        }

        internal static string HelpLinkUrl
        {
            get
            {
                return helpLinkUrl;
            }
            set
            {
                helpLinkUrl = value;
            }
        }

        public override string HelpUrl
        {
            get
            {
                return Slot042.Invoke();
            }
        }

        internal static string IdeasPageUrl
        {
            get
            {
                return ideasPageUrl;
            }
            set
            {
                ideasPageUrl = value;
            }
        }

        protected override Autodesk.Revit.UI.Result ExecuteCommand(Autodesk.Revit.UI.ExternalCommandData commandData, ref string message, Autodesk.Revit.DB.ElementSet elements)
        {
            Cinder3.Invoke(Host095.Invoke());
            // The stored integer is cast to the Revit Result enum.
            return (Autodesk.Revit.UI.Result)ResourceData.ReadInt32(0x85CC);
        }
    }
}
