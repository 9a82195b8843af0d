/*
 * Defines a Revit external command that, when run, passes the value returned by DeltaVault to
 * Cinder3 and returns a Result read from ResourceData. DeltaVault also supplies HelpUrl, so the
 * executed action and the help link use one source. Button text, display name, icon and command
 * type come from the overridden properties that ExternalCommandBase reads.
 */
namespace alleBex
{
    using System;
    using System.IO;
    using alleBex.Core.Revit.Framework;

    [Autodesk.Revit.Attributes.Regeneration(Autodesk.Revit.Attributes.RegenerationOption.Manual), Autodesk.Revit.Attributes.Transaction(Autodesk.Revit.Attributes.TransactionMode.Manual)]
    internal sealed class HelpCommand : ExternalCommandBase
    {
        private static string helpLinkUrl;
        public HelpCommand()
        {
        }

        protected override bool RequiresGate
        {
            get
            {
                // Whether the base class applies its gate is decided by a nonzero test on a stored
                // integer rather than by a literal.
                return ResourceData.ReadInt32(0x85C0) != 0;
            }
        }

        protected override string ButtonText
        {
            get
            {
                return SelfInstanceHolder802.Invoke();
            }
        }

        protected override string DisplayName
        {
            get
            {
                // The display name is composed by Lahar from a holder string and
                // ColorizerSettingsKey.Value.
                return Lahar.Invoke(SingletonHolder0274.Invoke(), ColorizerSettingsKey.Value);
            }
        }

        public override Stream IconResource
        {
            get
            {
                return ReflectionExtensions.OpenEmbeddedResource(IconResourceNames.Invoke(), StringResource.ReadString(0x28CE1));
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
                return DeltaVault.Invoke();
            }
        }

        protected override Autodesk.Revit.UI.Result ExecuteCommand(Autodesk.Revit.UI.ExternalCommandData commandData, ref string message, Autodesk.Revit.DB.ElementSet elements)
        {
            // DeltaVault is called again here rather than cached, so each run uses whatever it
            // returns at that moment.
            Cinder3.Invoke(DeltaVault.Invoke());
            // The stored integer is cast to the Revit Result enum.
            return (Autodesk.Revit.UI.Result)ResourceData.ReadInt32(0x85C4);
        }
    }
}
