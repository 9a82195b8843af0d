using System;
using System.ComponentModel;
using System.Drawing;
using System.Xml.Serialization;
using alleBex.Core.Revit.SelectionFilter;
using RevitSelectionFilter = alleBex.Core.Revit.SelectionFilter.SelectionFilter;

namespace alleBex.Core.Revit.ParameterSync
{
    /// <summary>
    /// One rule of the parameter sync, colour, macro and workset configurations: the elements its
    /// selection filter matches get a parameter value, colour overrides in views, a macro run or a
    /// workset, as its rule type says.
    /// </summary>
    [Serializable, EditorBrowsable(EditorBrowsableState.Never)]
    public class ParameterSyncDataRule : SelectionFilterUpdaterRule, IPowerShellRunSettings
    {
        /// <summary>
        /// What a rule does to the elements it matches.
        /// </summary>
        public enum RuleTypes
        {
            ParameterSync,
            Colorizer,
            Macro,
            Workset,
        }

        /// <summary>
        /// Where a macro rule finds its macro: in the document or in the application.
        /// </summary>
        public enum MacroSources
        {
            Document,
            Application,
        }

        [NonSerialized]
        private RevitSelectionFilter viewSelectionFilter;

        public RuleTypes RuleType { get; set; }

        /// <summary>
        /// The macro a macro rule runs, as module and macro name.
        /// </summary>
        public MacroSources MacroSource { get; set; }

        /// <summary>
        /// The rule's value: the macro name of a macro rule, the workset guid of a workset rule.
        /// </summary>
        public string Value { get; set; }

        /// <summary>
        /// The parameter a parameter sync rule writes.
        /// </summary>
        public string ParameterName { get; set; }

        /// <summary>
        /// Elements excluded from processing are still processed by this rule.
        /// </summary>
        public bool IncludeExcludedElements { get; set; }

        /// <summary>
        /// Optional rules run from the optional updater, the others from the required one.
        /// </summary>
        public bool IsOptional { get; set; }

        /// <summary>
        /// The rule runs on every element the change reports, not only on the elements not yet
        /// processed in this run.
        /// </summary>
        public bool ExecuteOnAllChanges { get; set; }

        /// <summary>
        /// A colour rule that removes the colour overrides from its views instead of setting them.
        /// </summary>
        public bool ClearOverrides { get; set; }

        public string SurfacePatternName { get; set; }

        public string CutPatternName { get; set; }

        [XmlIgnore]
        public Color SurfaceColor { get; set; }

        [XmlIgnore]
        public Color CutColor { get; set; }

        /// <summary>
        /// The surface colour as stored: its HTML text.
        /// </summary>
        public string SurfaceColorData
        {
            get => ColorTranslator.ToHtml(SurfaceColor);
            set => SurfaceColor = string.IsNullOrEmpty(value) ? Color.Empty : ColorTranslator.FromHtml(value);
        }

        public string CutColorData
        {
            get => ColorTranslator.ToHtml(CutColor);
            set => CutColor = string.IsNullOrEmpty(value) ? Color.Empty : ColorTranslator.FromHtml(value);
        }

        /// <summary>
        /// The filter of the views a colour rule applies to, as XML.
        /// </summary>
        public string ViewSelectionFilterData { get; set; }

        /// <summary>
        /// The views filter, parsed by <see cref="Prepare" />.
        /// </summary>
        [XmlIgnore]
        internal RevitSelectionFilter ViewSelectionFilter => viewSelectionFilter ?? (viewSelectionFilter = FilterLookup.FromXMLString(ViewSelectionFilterData));

        /// <summary>
        /// A rule stored with the application rather than with a document.
        /// </summary>
        [XmlIgnore]
        internal bool IsApplicationRule { get; set; }

        /// <summary>
        /// Parses the views filter again, so a rule whose filter text changed uses the new one.
        /// </summary>
        internal void Prepare()
        {
            viewSelectionFilter = string.IsNullOrEmpty(ViewSelectionFilterData) ? null : FilterLookup.FromXMLString(ViewSelectionFilterData);
        }

        public string SourceParameterTemplate { get; set; }

        public string PowerShellScript { get; set; }

        /// <summary>
        /// Not saved; it converts to and from PowerShellScript, which holds the stored script.
        /// </summary>
        [XmlIgnore]
        public string PowerShellScriptDisplay
        {
            get => StringExtensions.ToDisplayScript(PowerShellScript, true);
            set => PowerShellScript = StringExtensions.FromDisplayScript(value);
        }

        public bool PowerShellActiveView { get; set; }

        public bool PowerShellConnectedElements { get; set; }

        public bool PowerShellContainedElements { get; set; }

        public bool PowerShellLinkedModels { get; set; }

        public bool PowerShellNestedElements { get; set; }

        public bool PowerShellRunElements { get; set; }

        public string PowerShellRunElementsSelectionFilterData { get; set; }

        public bool PowerShellRunElementsProcessBranches { get; set; }

        public string[] PowerShellDataTableNames { get; set; } = Array.Empty<string>();
    }
}
