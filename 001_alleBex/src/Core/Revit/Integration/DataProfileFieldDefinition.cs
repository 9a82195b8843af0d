/*
 * Holds one field of an external integration data profile: its output column, where its value
 * comes from (a Revit parameter name, a token template of special parameters, or both) and its
 * PowerShell run options, persisted to XML through XmlSerializer. The constructor builds a
 * ChangeTracker that calls OnGetFileNameErrorPart, which returns error text or null.
 * GetDisplayValues reads an element's value by expanding the SpecialParameterName template. For
 * fabrication parts it may return one string per ancillary usage, gated by a setting that all
 * instances share.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Xml.Serialization;
using Autodesk.Revit.DB;
using alleBex.Core.Revit.UI;

namespace alleBex.Core.Revit.Integration
{
    /// <remarks>
    /// Use <see cref="XmlSerializer"/> to persist and retrieve settings
    /// as a .xml file for external integration purposes.
    /// </remarks>
    [Serializable]
    [XmlType("ExternalIntegrationFieldDefinition")]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public partial class DataProfileFieldDefinition
        : IPowerShellRunSettings, IStatusProvider
    {
        [NonSerialized] // Do not persist the 'InfoState' instance to the file.
        private readonly ChangeTracker statusInfo;

        /// <summary>
        /// Static, so one value governs ancillary expansion for every field definition;
        /// GetDisplayValues reads it through AllowFabAncillaryProcessing.
        /// </summary>
        private static readonly Setting<bool> allowFabAncillaryProcessing =
            new(nameof(allowFabAncillaryProcessing), true, false);

        public DataProfileFieldDefinition()
        {
            // Passes OnGetFileNameErrorPart as the tracker's validation callback, so the error
            // text is computed from the current property values.
            this.statusInfo = new(true, this.OnGetFileNameErrorPart);
        }

        /// <summary>
        /// A property that's used to track the state of the item.
        /// </summary>
        public ChangeTracker StatusInfo
        {
            get => this.statusInfo;
        }

        public int Order { get; set; }

        public string? ColumnName { get; set; }

        public string? Description { get; set; }

        public string? ParameterName { get; set; }

        public string? SpecialParameterName { get; set; }

        /// <remarks>
        /// Returns <c>true</c> if both the <see cref="ParameterName"/>
        /// and the <see cref="SpecialParameterName"/> properties are <b>not</b>
        /// null or empty. Otherwise, returns <c>false</c>.
        /// </remarks>
        internal bool IsUsingMultipleParameterSources
            => !StringExtensions.IsNullOrEmpty(ParameterName)
            && !StringExtensions.IsNullOrEmpty(SpecialParameterName);

        internal static Setting<bool> AllowFabAncillaryProcessing
        {
            get => allowFabAncillaryProcessing;
        }

        internal bool UsesFabAncillarySpecialField
        {
            get
            {
                // Checks the name part of every token, literal or delimited, after its delimiters
                // are trimmed and only the first SplitFirst part is kept; true if any name is a
                // fabrication ancillary key.
                return RevitExtensions2.SplitTokens(SpecialParameterName)
                        .Select(token => RevitExtensions2.SplitFirst(RevitExtensions2.TrimDelimiters(token), out string _))
                            .Any(API.SpecialParameterNameKeys.IsFabAncillaryKey);
            }
        }

        internal string[] GetDisplayValues(Element element)
        {
            // Returns null if there's no value to obtain!
            if (StringExtensions.IsNullOrEmpty(SpecialParameterName))
            {
                return null!;
            }

            // Each token is either literal text or, when delimited, a parameter reference whose
            // name is the first SplitFirst part of the trimmed token.
            var entries = RevitExtensions2.SplitTokens(SpecialParameterName)
                .Select(token =>
                (
                    Text: token,
                    IsParameter: RevitExtensions2.IsDelimited(token),
                    Name: RevitExtensions2.SplitFirst(RevitExtensions2.TrimDelimiters(token), out string _)
                ))
                    .ToArray();

            // Literal tokens keep their text and parameter slots start empty, so each slot's
            // fallback below is an empty string. Example: tokens "Size " and a delimited reference
            // give ["Size ", ""], which is later filled to ["Size ", value] and joined with no
            // separator.
            var result = entries
                .Select(entry => entry.IsParameter ? "" : entry.Text)
                    .ToArray();

            var parameterEntries = SequenceIterators.Indexed(entries)
                .Where(item => item.Value.IsParameter)
                    .ToArray();

            foreach (var (index, entry) in parameterEntries)
            {
                result[index] = API.GetParameterText(element, entry.Name, result[index]);

                if (UseDisplayValue)
                {
                    // With display values on, the raw text is replaced by a length formatted with
                    // the unit type registered for that special name.
                    var unitCategory = API.SpecialParameterNameKeys.GetSpecialParameterNameUnitType(entry.Name);
                    result[index] = RevitExtensions2.FormatLengthOrEmpty(result[index], element.Document, unitCategory, true);
                }
            }

            // Expansion happens only when the setting is on, the None check finds at least one
            // piece still empty, and the element is a fabrication part.
            if (AllowFabAncillaryProcessing.Value
                && !EnumerableExtensions.None(result, value => StringExtensions.IsNullOrEmpty(value))
                && element is FabricationPart part)
            {
                List<string> results = [];

                foreach (var ancillaryUsage in part.GetPartAncillaryUsage())
                {
                    // The same result array is reused for every usage: literal slots stay, and
                    // only parameter slots are overwritten, so each entry joins the literals with
                    // that usage's values.
                    foreach (var (index, entry) in parameterEntries)
                    {
                        result[index] = API
                            .GetFabAncillaryValue(part, ancillaryUsage, entry.Name, UseDisplayValue, defaultValue: "");
                    }
                    results.Add(SequenceIterators.Combine(result, ""));
                }
                // Returns one string per ancillary usage, so a part with no ancillary usages
                // yields an empty array rather than the single-string form.
                return [.. results];
            }
            return [SequenceIterators.Combine(result, "")];
        }

        public bool UseDisplayValue { get; set; }

        public DataType Type { get; set; }

        public string SourceParameterTemplate
        {
            get => ParameterName ?? "";
            // Assignments are discarded, so reading XML back never changes ParameterName; the
            // public setter is what lets XmlSerializer write this value out.
            set { }
        }

        public string? PowerShellScript { get; set; }

        /// <summary>
        /// Only PowerShellScript is written to XML; this property converts to and from its display
        /// form.
        /// </summary>
        [XmlIgnore]
        public string? PowerShellScriptDisplay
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

        public string? PowerShellRunElementsSelectionFilterData { get; set; }

        public bool PowerShellRunElementsProcessBranches { get; set; }

        public string[] PowerShellDataTableNames { get; set; } = Array.Empty<string>();

        /// <summary>
        /// Returns null when the definition is valid, otherwise error text. A missing ColumnName is
        /// reported first, then the case where ParameterName and SpecialParameterName are both
        /// empty; either source alone passes.
        /// </summary>
        private string? OnGetFileNameErrorPart()
        {
            // Side effect of every validation: display values are text, so Type is forced to Text.
            if (UseDisplayValue)
            {
                Type = DataType.Text;
            }

            if (StringExtensions.IsNullOrEmpty(ColumnName))
            {
                return Lahar.Invoke(
                    Echo.Invoke(),
                    GridColumnHelpers.ResolveColumnCaption<DataProfileFieldDefinition, string>(this, profile => profile.ColumnName));
            }

            if (StringExtensions.IsNullOrEmpty(ParameterName))
            {
                if (StringExtensions.IsNullOrEmpty(SpecialParameterName))
                {
                    var format = SingletonHolder472.Invoke();

                    var captions = new string[]
                    {
                        GridColumnHelpers.ResolveColumnCaption<DataProfileFieldDefinition, string>(this, e => e.ParameterName),
                        GridColumnHelpers.ResolveColumnCaption<DataProfileFieldDefinition, string>(this, e => e.SpecialParameterName)
                    };

                    // Both captions are joined with ", " into one message.
                    return Lahar.Invoke(format, SequenceIterators.Combine(captions, ", "));
                }
            }
            return null;
        }
    }
}
