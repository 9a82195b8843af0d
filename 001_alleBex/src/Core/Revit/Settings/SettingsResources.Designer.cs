using alleBex.Core.Revit.Settings.UserSettings;
using alleBex.Core.Revit.Settings.UserSettings.Migration;
using DevExpress.XtraEditors;
using alleBex.Core.Revit.Settings;

namespace alleBex.Core.Revit.Settings
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal sealed class SettingsResources
    {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;
        internal SettingsResources()
        {
        }
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (SettingsResources.resourceMan == null)
                {
                    global::System.Resources.ResourceManager temp1 = new global::System.Resources.ResourceManager(StringResource.ReadString(198765), typeof(SettingsResources).Assembly);
                    SettingsResources.resourceMan = temp1;
                }
                return SettingsResources.resourceMan;
            }
        }
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                SettingsResources.resourceCulture = value;
            }
        }
        internal static string ConfigurationExchangeBatchSettingsFileDescription
        {
            get
            {
                return SettingsResources.ResourceManager.GetString(StringResource.ReadString(198854), SettingsResources.Culture);
            }
        }
        internal static string ConfigurationExchangeCannotImportExistingError
        {
            get
            {
                return SettingsResources.ResourceManager.GetString(StringResource.ReadString(198953), SettingsResources.Culture);
            }
        }
        internal static string ConfigurationExchangeDestinationPrompt
        {
            get
            {
                return SettingsResources.ResourceManager.GetString(StringResource.ReadString(199046), SettingsResources.Culture);
            }
        }
        internal static string ConfigurationExchangeDestinationTitle
        {
            get
            {
                return SettingsResources.ResourceManager.GetString(StringResource.ReadString(199123), SettingsResources.Culture);
            }
        }
        internal static string ConfigurationExchangeDetermineDependenciesError
        {
            get
            {
                return SettingsResources.ResourceManager.GetString(StringResource.ReadString(199198), SettingsResources.Culture);
            }
        }
        internal static string ConfigurationExchangeEntryExistsInModel
        {
            get
            {
                return SettingsResources.ResourceManager.GetString(StringResource.ReadString(199293), SettingsResources.Culture);
            }
        }
        internal static string ConfigurationExchangeExportSelected
        {
            get
            {
                return SettingsResources.ResourceManager.GetString(StringResource.ReadString(199372), SettingsResources.Culture);
            }
        }
        internal static string ConfigurationExchangeFileInvalidError
        {
            get
            {
                return SettingsResources.ResourceManager.GetString(StringResource.ReadString(199443), SettingsResources.Culture);
            }
        }
        internal static string ConfigurationExchangeImportError
        {
            get
            {
                return SettingsResources.ResourceManager.GetString(StringResource.ReadString(199518), SettingsResources.Culture);
            }
        }
        internal static string ConfigurationExchangeImportNotice
        {
            get
            {
                return SettingsResources.ResourceManager.GetString(StringResource.ReadString(199583), SettingsResources.Culture);
            }
        }
        internal static string ConfigurationExchangeImportSelected
        {
            get
            {
                return SettingsResources.ResourceManager.GetString(StringResource.ReadString(199650), SettingsResources.Culture);
            }
        }
        internal static string ConfigurationExchangeOverwriteExistingEntriesPrompt
        {
            get
            {
                return SettingsResources.ResourceManager.GetString(StringResource.ReadString(199721), SettingsResources.Culture);
            }
        }
        internal static string ConfigurationExchangeSuccessNotice
        {
            get
            {
                return SettingsResources.ResourceManager.GetString(StringResource.ReadString(199824), SettingsResources.Culture);
            }
        }
        internal static string DefaultGridSettingCannotModifyExceptionsToolTip
        {
            get
            {
                return SettingsResources.ResourceManager.GetString(StringResource.ReadString(199893), SettingsResources.Culture);
            }
        }
        internal static string DefaultGridSettingToolTip
        {
            get
            {
                return SettingsResources.ResourceManager.GetString(StringResource.ReadString(199988), SettingsResources.Culture);
            }
        }
        internal static string DefaultSelectionFilterPlaceholder
        {
            get
            {
                return SettingsResources.ResourceManager.GetString(StringResource.ReadString(200039), SettingsResources.Culture);
            }
        }
        internal static string DetectSpaceAsShiftToolTip
        {
            get
            {
                return SettingsResources.ResourceManager.GetString(StringResource.ReadString(200106), SettingsResources.Culture);
            }
        }
        internal static string DirectoryCreationError
        {
            get
            {
                return SettingsResources.ResourceManager.GetString(StringResource.ReadString(200157), SettingsResources.Culture);
            }
        }
        internal static string DirectoryDoesNotExistError
        {
            get
            {
                return SettingsResources.ResourceManager.GetString(StringResource.ReadString(200202), SettingsResources.Culture);
            }
        }
        internal static string FileCouldNotLoadError
        {
            get
            {
                return SettingsResources.ResourceManager.GetString(StringResource.ReadString(200255), SettingsResources.Culture);
            }
        }
        internal static string ProjectConfigurations
        {
            get
            {
                return SettingsResources.ResourceManager.GetString(StringResource.ReadString(200298), SettingsResources.Culture);
            }
        }
        internal static string SelectionPromptEnterKeyNotice
        {
            get
            {
                return SettingsResources.ResourceManager.GetString(StringResource.ReadString(200341), SettingsResources.Culture);
            }
        }
        internal static string SelectionPromptEnterKeyToolTip
        {
            get
            {
                return SettingsResources.ResourceManager.GetString(StringResource.ReadString(200400), SettingsResources.Culture);
            }
        }
        internal static string SelectionPromptLocationToolTip
        {
            get
            {
                return SettingsResources.ResourceManager.GetString(StringResource.ReadString(200461), SettingsResources.Culture);
            }
        }
        internal static string StatsOptOutToolTip
        {
            get
            {
                return SettingsResources.ResourceManager.GetString(StringResource.ReadString(200522), SettingsResources.Culture);
            }
        }
        internal static string UserConfigurations
        {
            get
            {
                return SettingsResources.ResourceManager.GetString(StringResource.ReadString(200559), SettingsResources.Culture);
            }
        }
        internal static string UserSettingsDefaultConfigFolderToolTip
        {
            get
            {
                return SettingsResources.ResourceManager.GetString(StringResource.ReadString(200596), SettingsResources.Culture);
            }
        }
        internal static string UserSettingsDisableUpdatersToolTip
        {
            get
            {
                return SettingsResources.ResourceManager.GetString(StringResource.ReadString(200673), SettingsResources.Culture);
            }
        }
        internal static string UserSettingsExportConfigButtonToolTip
        {
            get
            {
                return SettingsResources.ResourceManager.GetString(StringResource.ReadString(200742), SettingsResources.Culture);
            }
        }
        internal static string UserSettingsHideRibbonPanelsToolTip
        {
            get
            {
                return SettingsResources.ResourceManager.GetString(StringResource.ReadString(200817), SettingsResources.Culture);
            }
        }
        internal static string UserSettingsLimitSelectedItemsToolTip
        {
            get
            {
                return SettingsResources.ResourceManager.GetString(StringResource.ReadString(200888), SettingsResources.Culture);
            }
        }
        internal static string UserSettingsLimitTimeoutToolTip
        {
            get
            {
                return SettingsResources.ResourceManager.GetString(StringResource.ReadString(200963), SettingsResources.Culture);
            }
        }
        internal static string UserSettingsPowerShellExecutionLimitToolTip
        {
            get
            {
                return SettingsResources.ResourceManager.GetString(StringResource.ReadString(201026), SettingsResources.Culture);
            }
        }
        internal static string UserSettingsVerboseLoggingToolTip
        {
            get
            {
                return SettingsResources.ResourceManager.GetString(StringResource.ReadString(201113), SettingsResources.Culture);
            }
        }
    }
}
