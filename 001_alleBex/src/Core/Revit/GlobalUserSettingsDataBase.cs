using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using alleBex.Core.Revit.AutoCoupling;
using alleBex.Core.Revit.FamilyBrowser;
using alleBex.Core.Revit.Framework;
using alleBex.Core.Revit.ProductInfo;
using alleBex.Core.Revit.RunAlignment;
using alleBex.Core.Revit.SelectionFilter;
using alleBex.Core.Revit.Spooling;
using alleBex.Core.Revit.UI;
using alleBex.Core.Revit.Utilities;

namespace alleBex.Core.Revit
{
    /// <summary>
    /// The user's own settings, kept from one session to the next in a file of the user's data
    /// folder: loaded when the add-in starts and written back when it ends. The product derives
    /// its settings from this class and adds its own.
    /// </summary>
    [Serializable]
    public abstract class GlobalUserSettingsDataBase
    {
        private static GlobalUserSettingsDataBase current;

        /// <summary>
        /// Holds any saved XML elements with no matching property, so unknown elements are kept
        /// instead of dropped.
        /// </summary>
        [XmlAnyElement]
        public XmlElement[] UnmappedElements { get; set; }

        /// <summary>
        /// The checks for product notifications: whether they run, how often, and when the last
        /// notification was seen.
        /// </summary>
        public NotificationInfo NotificationInfo { get; set; } = new NotificationInfo();

        /// <summary>
        /// The EULA acceptances of this user, one for each Revit version the EULA was accepted in.
        /// </summary>
        public alleBex.Core.Revit.ProductInfo.Forms.EulaAcceptance[] EulaAcceptances { get; set; } = new alleBex.Core.Revit.ProductInfo.Forms.EulaAcceptance[0];

        /// <summary>
        /// The messages the user has seen, and whether each is suppressed.
        /// </summary>
        public SuppressedDialogsRememberedData DialogSuppression { get; set; } = new SuppressedDialogsRememberedData();

        /// <summary>
        /// The family browser's favourites, hot keys, recent items and filters.
        /// </summary>
        public FamilyBrowserRememberedData FamilyBrowser { get; set; } = new FamilyBrowserRememberedData();

        /// <summary>
        /// The choices of the alignment and spacing tools.
        /// </summary>
        public AlignmentAndSpacingPreferences AlignmentAndSpacingPreferences { get; set; } = new AlignmentAndSpacingPreferences();

        /// <summary>
        /// The choices of the coupling placement.
        /// </summary>
        public AutoCouplingConfigurationData CouplingPlacementConfig { get; set; } = new AutoCouplingConfigurationData();

        /// <summary>
        /// The choices of the spooling tools.
        /// </summary>
        public SpoolingRememberedData Spooling { get; set; } = new SpoolingRememberedData();

        /// <summary>
        /// The choices of the data comparison.
        /// </summary>
        public CompareDataRememberedData CompareData { get; set; } = new CompareDataRememberedData();

        /// <summary>
        /// The element limit and timeout of the properties panels.
        /// </summary>
        public PropertiesPanelRememberedData PropertiesPanel { get; set; } = new PropertiesPanelRememberedData();

        /// <summary>
        /// The user's selection filters, their network folder and reserved hot key.
        /// </summary>
        public SelectionFilterRememberedData SelectionFilter { get; set; } = new SelectionFilterRememberedData();

        /// <summary>
        /// The state the add-in's updaters were in when the last session ended, one record for
        /// each updater.
        /// </summary>
        public UpdaterStatesRememberedData UpdaterStates { get; set; } = new UpdaterStatesRememberedData();

        /// <summary>
        /// The project configuration last stored by the user (XML), the start of a project that has
        /// none of its own.
        /// </summary>
        public string ProjectConfiguration { get; set; }

        /// <summary>
        /// The folder the spool sheets were last exported to.
        /// </summary>
        public string SpoolsExportFolder { get; set; }

        /// <summary>
        /// The folder the package sheets were last exported to.
        /// </summary>
        public string PackagesExportFolder { get; set; }

        /// <summary>
        /// The user's own family folder, searched after the installed content.
        /// </summary>
        public string FamilyFolder { get; set; }

        /// <summary>
        /// Whether the family browser leaves out the local content folder.
        /// </summary>
        public bool ExcludeLocalFamilyFolder { get; set; }

        /// <summary>
        /// The distance between copies and the offset of placed lines, in internal units.
        /// </summary>
        public double DefaultOffset { get; set; }

        /// <summary>
        /// How far from an open connector another connector is looked for, in internal units.
        /// </summary>
        public double ConnectorSearchDistance { get; set; }

        /// <summary>
        /// The user's answer to running PowerShell scripts; null when not yet asked.
        /// </summary>
        public bool? PowerShellExecutionOverride { get; set; }

        /// <summary>
        /// The most PowerShell scripts run without asking again.
        /// </summary>
        public int PowerShellExecutionLimit { get; set; }

        /// <summary>
        /// The batch size last chosen for the materials sync of the project dashboard.
        /// </summary>
        public int MaterialsBatchSizeMru { get; set; }

        /// <summary>
        /// The settings loaded for this session, or null before they are loaded.
        /// </summary>
        public static GlobalUserSettingsDataBase Get() => current;

        /// <summary>
        /// Reads the settings of the given kind from the user's settings file; a missing or
        /// unreadable file gives new settings. The settings read are the session's settings from
        /// then on.
        /// </summary>
        public static T LoadData<T>() where T : GlobalUserSettingsDataBase, new()
        {
            T data = LibraryDataFactory.Load<T>(GetFilePath(typeof(T)), true, false) ?? new T();
            current = data;
            return data;
        }

        /// <summary>
        /// Writes the settings to the user's settings file; nothing is written when no settings
        /// were loaded.
        /// </summary>
        public static void SaveData<T>(T data) where T : GlobalUserSettingsDataBase
        {
            if (data == null)
            {
                return;
            }
            try
            {
                LibraryDataFactory.Save(data, GetFilePath(data.GetType()));
            }
            catch (Exception exception)
            {
                ApplicationBase.Logger.LogError(exception);
            }
        }

        private static string GetFilePath(Type settingsType) => Path.Combine(ApplicationBase.UserDataFolder, settingsType.Name + ".xml");
    }
}
