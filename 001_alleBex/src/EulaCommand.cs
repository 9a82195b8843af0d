/*
 * Defines a Revit external command, with manual regeneration and manual transaction mode, that
 * supplies its button label, display name, help address, icon stream and command type to
 * ExternalCommandBase through overridden properties. When run, it calls
 * EulaAcceptanceDialog.EnsureEulaAccepted and then returns a Result read from ResourceData.
 */
namespace alleBex
{
    using System;
    using System.IO;

    [Autodesk.Revit.Attributes.Regeneration(Autodesk.Revit.Attributes.RegenerationOption.Manual), Autodesk.Revit.Attributes.Transaction(Autodesk.Revit.Attributes.TransactionMode.Manual)]
    internal sealed class EulaCommand : ExternalCommandBase
    {
        private static string helpLinkUrl;
        public EulaCommand()
        {
        }

        protected override string ButtonText
        {
            get
            {
                return InstanceHolder0988.Invoke();
            }
        }

        protected override string DisplayName
        {
            get
            {
                // The display name is built by passing a holder's string together with
                // ColorizerSettingsKey.Value to Lahar, the same pattern the help and record
                // commands use.
                return Lahar.Invoke(SelfHolder832.Invoke(), ColorizerSettingsKey.Value);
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
                return InstanceHolder0278.Invoke();
            }
        }

        public override Stream IconResource
        {
            get
            {
                // The icon stream is opened from the assembly given by IconResourceNames, using a
                // resource name read from StringResource at this command's own offset.
                return ReflectionExtensions.OpenEmbeddedResource(IconResourceNames.Invoke(), StringResource.ReadString(0x28DF0));
            }
        }

        protected override Type CommandType
        {
            get
            {
                // The command type is resolved at run time from the handle that ProviderTypeHandle
                // supplies, not from a typeof expression.
                return TypeResolver.Invoke(ProviderTypeHandle.GetTypeHandle());
            }
        }

        protected override Autodesk.Revit.UI.Result ExecuteCommand(Autodesk.Revit.UI.ExternalCommandData commandData, ref string message, Autodesk.Revit.DB.ElementSet elements)
        {
            // The flag passed to EnsureEulaAccepted is a nonzero test on an integer stored in
            // ResourceData, so its value is set by stored data rather than by this code.
            alleBex.Core.Revit.ProductInfo.Forms.EulaAcceptanceDialog.EnsureEulaAccepted(ResourceData.ReadInt32(0x85F0) != 0);
            // The Result handed back to Revit is an integer from ResourceData cast to the Result
            // enum.
            return (Autodesk.Revit.UI.Result)ResourceData.ReadInt32(0x85F4);
        }
    }
}
