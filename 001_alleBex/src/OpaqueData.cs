/*
 * Implements a Revit external command that shows a reset dialog and clears the per-user state
 * chosen in it. ExternalCommandBase drives the command, and the overridden properties supply it
 * the gate flag, button text, display name, help address, icon stream and command type.
 * ExecuteCommand creates the dialog, sizes and initializes it, then checks the result of
 * SingletonHolder0667 against a stored value. Only on a match are the selected reset options
 * applied, in a fixed order. A finally block passes the dialog to InstanceHolder0177 on every
 * path, including cancel and exceptions.
 */
using alleBex.Core.Extensions;
using alleBex.Core.Logging;
using alleBex.Core.Revit.Initialization;
using alleBex.Core.Revit.Logging.Extensions;
using alleBex.Core.Revit.UI;
using System;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.UI;
using alleBex.Core.Revit.Settings;
using alleBex.Core.Revit.Settings.Forms;
using alleBex.Core.Revit.Settings.UserSettings;
using DevExpress.XtraEditors;
using alleBex.Core.Revit.Utility;
using System.Drawing;
using System.Windows.Controls.Primitives;

namespace alleBex
{
    /// <summary>
    /// Manual transaction mode means Revit opens no transaction around the command, so any model
    /// change must happen inside transactions the code starts itself.
    /// </summary>
    [Transaction(TransactionMode.Manual), Regeneration(RegenerationOption.Manual)]
    internal sealed class OpaqueData : ExternalCommandBase
    {
        /// <summary>
        /// Because the field is static, a value set through HelpLinkUrl is shared by every instance
        /// of the command.
        /// </summary>
        private static string helpLinkUrl;

        public OpaqueData()
        {
        }

        protected override bool RequiresGate
        {
            get
            {
                // The gate requirement comes from a stored integer flag: any nonzero value enables
                // it and zero disables it.
                return ResourceData.ReadInt32(43676) != 0;
            }
        }

        protected override string ButtonText
        {
            get
            {
                // Each read builds a new SettingsLauncherCommand only to take its CommandName,
                // which is passed to Lahar together with the value from Holder1249.
                return Lahar.Invoke(Holder1249.Invoke(), new SettingsLauncherCommand().CommandName);
            }
        }

        protected override string DisplayName
        {
            get
            {
                return Lahar.Invoke(ServiceHolder972.Invoke(), ColorizerSettingsKey.DisplayNameKey);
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
                return HolderTulip.Invoke();
            }
        }

        public override System.IO.Stream IconResource
        {
            get
            {
                // Each read opens the embedded resource anew rather than returning a cached
                // stream.
                return ReflectionExtensions.OpenEmbeddedResource(IconResourceNames.Invoke(), StringResource.ReadString(198694));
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
                return true;
            }
        }

        protected override Result ExecuteCommand(ExternalCommandData commandData, ref string message, Autodesk.Revit.DB.ElementSet elements)
        {
            // Set only when machine settings are reset. At the end it decides whether the warning
            // is shown.
            bool return1 = false;
            ResetUserSettings resetUserSettings = StaticHolder524.Invoke();
            Size formSize;

            try
            {
                // The size is read after the dialog receives the command name, and it is applied
                // back only after InitializeForm has run against this command.
                StaticHolder502.Call(resetUserSettings, CommandName);
                formSize = Lexicon.Call(resetUserSettings);
                ControlExtensions.InitializeForm(resetUserSettings, this, ResourceData.ReadInt32(43688) != 0);
                InstanceHolder0229.Call(resetUserSettings, formSize);

                // Any result other than the stored expected value returns Cancelled with nothing
                // reset, and the finally block still runs.
                if ((int)SingletonHolder0667.Call(resetUserSettings, ColorizerSettingsKey.DialogOwner) != ResourceData.ReadInt32(43692))
                {
                    return Result.Cancelled;
                }

                if (SelfInstanceHolder412.Call(resetUserSettings.MachineSettingsCheckEdit))
                {
                    // The object reached from DuskyCanopyHolder through InstanceHolder9 and
                    // InstanceHolder1145 is cast to global user settings and handed to LogWriter.
                    // This is the only branch that sets return1.
                    LogWriter.Invoke(GlobalUserSettingsCaster.CastToGlobalUserSettings(InstanceHolder1145.Invoke(InstanceHolder9.Call(DuskyCanopyHolder.Invoke()))));
                    return1 = true;
                }

                bool sav;
                if (SelfInstanceHolder412.Call(resetUserSettings.WindowPositionCheckEdit))
                {
                    // The out value from TryDeleteFile is discarded, and the remaining options run
                    // whatever flag it returns.
                    sav = TextTools.TryDeleteFile(ControlExtensions.ConfigurationFilePath, out _);
                }
                if (SelfInstanceHolder412.Call(resetUserSettings.GridStatesCheckEdit))
                {
                    sav = TextTools.TryDeleteFile(GridStateManager.UserStateFilePath, out _);
                    // State lists are initialized again right after the grid state file is
                    // deleted, so they are rebuilt with that file gone.
                    LogFormatter.Invoke().InitializeStateLists();
                }
                if (SelfInstanceHolder412.Call(resetUserSettings.ResetThemeCheckEdit))
                {
                    // The value must be stored before ToggleTheme runs, because ToggleTheme
                    // receives the value read back from the same holder.
                    ServiceHolder73.Invoke().Value = StringResource.ReadString(4068);
                    alleBex.Core.Revit.Framework.ApplicationBase.ThemeExtensions.ToggleTheme(ServiceHolder73.Invoke().Value);
                }
                if (SelfInstanceHolder412.Call(resetUserSettings.SuppressedMessagesCheckEdit))
                {
                    // An empty SuppressibleDialogMessage array is stored, leaving no messages
                    // recorded as suppressed.
                    InstanceHolder0807.Call(Holder0210.Call(DuskyCanopyHolder.Invoke()), Array.Empty<SuppressibleDialogMessage>());
                }
                if (return1)
                {
                    // The warning appears only after a machine settings reset, and only on the
                    // success path.
                    Dialogs.ShowWarning(SelfHolder0562.Invoke(), SelfHolder1092.Invoke());
                }
                return Result.Succeeded;
            }
            finally
            {
                // The null check matters if StaticHolder524 returned null.
                if (resetUserSettings != null)
                {
                    InstanceHolder0177.Call(resetUserSettings);
                }
            }
        }
    }
}
