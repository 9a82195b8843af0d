/*
 * Stores the settings of one PowerShell rule as a serializable object: the script text, DataTable
 * names, a source parameter template, and flags and filter data that choose which elements a run
 * covers. The script is saved in one stored form, and an editable form is converted from it on
 * each read and converted back on each write.
 */
namespace alleBex.Core.Revit.Utilities
{
    using System;
    using System.Xml.Serialization;
    using alleBex.Utilities;

    /// <summary>
    /// Holds all the values available for a PowerShell R.U.L.E.
    /// </summary>
    [Serializable, System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public class PowerShellTestRule : TestRuleBase, IPowerShellRunSettings
    {
        #region #### PROPERTIES ####

        /// <summary>
        /// The DataTable names to update in PowerShell with data in the current model.
        /// </summary>
        public string[] PowerShellDataTableNames { get; set; } = Array.Empty<string>();

        public string SourceParameterTemplate { get; set; }

        public string PowerShellScript { get; set; }

        /// <summary>
        /// Excluded from XML so that only PowerShellScript is saved; the getter passes the stored
        /// script through StringExtensions.ToDisplayScript and the setter stores the result of
        /// FromDisplayScript, so both properties share one backing value.
        /// </summary>
        [XmlIgnore]
        public string PowerShellScriptDisplay
        {
            get { return StringExtensions.ToDisplayScript(PowerShellScript, true); }
            set { PowerShellScript = StringExtensions.FromDisplayScript(value); }
        }

        public bool PowerShellActiveView { get; set; }

        public bool PowerShellConnectedElements { get; set; }

        public bool PowerShellContainedElements { get; set; }

        public bool PowerShellLinkedModels { get; set; }

        public bool PowerShellNestedElements { get; set; }

        public bool PowerShellRunElements { get; set; }

        public string PowerShellRunElementsSelectionFilterData { get; set; }

        public bool PowerShellRunElementsProcessBranches { get; set; }
        #endregion
    }
}
