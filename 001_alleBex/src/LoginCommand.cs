/*
 * Defines a Revit external command whose label, display name, icon and action all branch on the
 * boolean from SingletonHolder1109. When that value is true, the button text comes from Dahlia,
 * the display name is LicenseClient.LicenseSummary, and running the command shows that summary in
 * a message box. When it is false, the button uses another label and the base display name, and
 * running the command opens LoginDialog.ShowLogin. RequiresGate, CommitsTransaction and
 * UsesTransactionGroup each come from nonzero tests on integers in ResourceData.
 */
namespace alleBex
{
    using Autodesk.Revit.Attributes;
    using Autodesk.Revit.DB;
    using Autodesk.Revit.UI;
    using System;
    using System.IO;
    using System.Reflection;
    using System.Windows.Forms;
    using alleBex.Core.Revit.Framework;

    [Autodesk.Revit.Attributes.Regeneration(Autodesk.Revit.Attributes.RegenerationOption.Manual), Autodesk.Revit.Attributes.Transaction(Autodesk.Revit.Attributes.TransactionMode.Manual)]
    internal sealed class LoginCommand : ExternalCommandBase
    {
        private static string helpLinkUrl;
        public LoginCommand()
        {
        }

        protected override bool RequiresGate
        {
            get
            {
                return ResourceData.ReadInt32(0x85D0) != 0;
            }
        }

        protected override bool CommitsTransaction
        {
            get
            {
                return ResourceData.ReadInt32(0x85D4) != 0;
            }
        }

        protected override string ButtonText
        {
            get
            {
                // SingletonHolder1109 is queried on every read, so the label follows its current
                // value without recreating the command.
                if (SingletonHolder1109.Invoke())
                {
                    return Dahlia.Invoke();
                }
                return SelfInstanceHolder482.Invoke();
            }
        }

        protected override string DisplayName
        {
            get
            {
                if (SingletonHolder1109.Invoke())
                {
                    return LicenseClient.LicenseSummary;
                }
                // Falling back to base.DisplayName keeps whatever name ExternalCommandBase derives
                // when the branch does not apply.
                return base.DisplayName;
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
                return SelfInstanceHolder1183.Invoke();
            }
        }

        public override Stream IconResource
        {
            get
            {
                Assembly assembly = IconResourceNames.Invoke();
                string resourceName;
                // Three icon names are possible: one when SingletonHolder1109 returns true, and
                // otherwise one of two chosen by InstanceHolder04713.
                if (SingletonHolder1109.Invoke())
                {
                    resourceName = StringResource.ReadString(0x28DA3);
                }
                else
                {
                    // A false InstanceHolder04713 selects the name at 0x28D1B, and a true one
                    // selects the name at 0x28D62.
                    resourceName = (!InstanceHolder04713.Invoke() ? StringResource.ReadString(0x28D1B) : StringResource.ReadString(0x28D62));
                }
                return ReflectionExtensions.OpenEmbeddedResource(assembly, resourceName);
            }
        }

        protected override Type CommandType
        {
            get
            {
                return TypeResolver.Invoke(ProviderTypeHandle.GetTypeHandle());
            }
        }

        protected override bool UsesTransactionGroup
        {
            get
            {
                // Like the other flags on this command, this is a nonzero test on a stored
                // integer.
                return ResourceData.ReadInt32(0x85D8) != 0;
            }
        }

        protected override Autodesk.Revit.UI.Result ExecuteCommand(Autodesk.Revit.UI.ExternalCommandData commandData, ref string message, Autodesk.Revit.DB.ElementSet elements)
        {
            if (SingletonHolder1109.Invoke())
            {
                string text = LicenseClient.LicenseSummary;
                // The caption reuses the command's own CommandName from the base class.
                string caption = CommandName;
                // Buttons and icon are stored as integers and cast to the Windows Forms enums at
                // the call, so the stored values must be members of those enums.
                int buttons = ResourceData.ReadInt32(0x85DC);
                int icon;
                // The icon depends on LicenseClient.HasValidLicense, so the same summary text
                // appears with a different icon for a valid or an invalid license.
                if (LicenseClient.HasValidLicense())
                {
                    icon = ResourceData.ReadInt32(0x85E4);
                }
                else
                {
                    icon = ResourceData.ReadInt32(0x85E0);
                }
                ApplicationBase.ShowMessageBox(text, caption, (MessageBoxButtons)buttons, (MessageBoxIcon)icon);
            }
            else
            {
                // The login dialog receives a flag formed by testing a stored integer for nonzero.
                alleBex.Core.Revit.ProductInfo.Forms.LoginDialog.ShowLogin(ResourceData.ReadInt32(0x85E8) != 0);
            }
            // Both branches fall through to this single Result read.
            return (Autodesk.Revit.UI.Result)ResourceData.ReadInt32(0x85EC);
        }
    }
}
