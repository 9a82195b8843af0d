using alleBex.Core.Revit.Settings;
using alleBex.Core.Revit.UI;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Xml.Serialization;
using Talnelia.Autodesk.Revit.PublicDefinitions;
using alleBex.Core.Revit.SelectionFilter;

namespace alleBex.Core.Revit.Integration
{
    ///<summary>Defines a data profile definition</summary>
    [XmlType(TypeName = "ExternalIntegrationDefinition")]
    [Serializable]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public partial class DataProfileDefinition : IBatchableConfiguration, IDataProfile
    {
        [NonSerialized]
        private readonly ChangeTracker _changeTracker;
        private SelectionScope? _selectionScopeEffective;
        private SelectionFilter.SelectionFilter? _executeSelectionFilter;

        /// <summary>
        /// Tracking starts disabled; StatusDesc is passed as the callback that produces the status
        /// text.
        /// </summary>
        public DataProfileDefinition()
        {
            //Whether to track the properties from here on...
            _changeTracker = new ChangeTracker(false, StatusDesc);
        }

        #region IsMigrated70

        public bool IsMigrated70 { get; set; }

        /// <summary>
        /// Runs at most once per profile: after the first call IsMigrated70 is true and later calls
        /// change nothing. Returns this so it can be chained after loading.
        /// </summary>
        internal DataProfileDefinition ApplyExpansionDefaults()
        {
            if (!IsMigrated70)
            {
                switch (ExpansionOption)
                {
                    // Every branch assigns the current value back, so ExpansionOption ends up
                    // unchanged; only the flag is set.
                    case ExpansionOption.GroupedLookup:
                        ExpansionOption = ExpansionOption.GroupedLookup;
                        break;
                    case ExpansionOption.PushParameterSets:
                        ExpansionOption = ExpansionOption.PushParameterSets;
                        break;
                    default:
                        ExpansionOption = ExpansionOption;
                        break;
                }

                // Set after the switch so a profile is marked only once its value has been
                // handled.
                IsMigrated70 = true;
            }

            return this;
        }

        #endregion

        #region StatusInfo

        /// <summary>
        /// An informational description of this profile
        /// </summary>
        public ChangeTracker StatusInfo => _changeTracker;

        #endregion //StatusInfo(property)

        #region Direction

        /// <summary>
        /// The direction to sync with
        /// </summary>
        public ProfileDirection Direction { get; set; }

        #endregion

        #region SelectionScope

        /// <summary>
        /// Defines from which area of the model to collect element ids
        /// </summary>
        public SelectionScope SelectionScope { get; set; }

        /// <summary>
        /// Internal selection scope returning
        /// </summary>
        internal SelectionScope SelectionScopeEffective
        {
            // Falls back to the saved SelectionScope until an override is assigned; the override
            // is not serialized-visible as a public property.
            get => _selectionScopeEffective ?? SelectionScope;
            set => _selectionScopeEffective = value;
        }

        #endregion

        #region ExpansionOption

        /// <summary>
        /// Various methods to use when handling to/from
        /// <b>inconsistencies</b>
        /// </summary>
        public ExpansionOption ExpansionOption { get; set; }

        #endregion

        #region Name

        /// <summary>
        /// Gets or sets the unique name of the definition
        /// </summary>
        public string Name { get; set; } = default!;

        #endregion

        #region Description

        /// <summary>
        /// The displayable name of this profile
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Short description of this profile, never NULL
        /// </summary>
        [XmlIgnore]
        public string DescriptionDisplay
        {
            // Never returns null: a null Description gives an empty string.
            get => (Description != null ? StringExtensions.JoinNonEmpty(Description, Environment.NewLine) : null) ?? "";
            set => Description = value;
        }

        #endregion

        #region Group

        /// <summary>
        /// Gets or sets an optional group displayed when there are multiple
        /// choices and this is to be placed in a parent group
        /// </summary>
        public string Group { get; set; }

        #endregion

        #region SubGroup

        /// <summary>
        /// Gets or sets an optional subgroup displayed when there are multiple
        /// choices and this is to be placed in a parent group
        /// </summary>
        public string SubGroup { get; set; }

        #endregion

        #region SelectionFilter

        /// <summary>
        /// Filter to fetch which <see cref="FeatureIds"/> belongs
        /// to this definition
        /// </summary>
        [XmlIgnore]
        public SelectionFilter.SelectionFilter SelectionFilter
        {
            // Re-parsed from SelectionFilterData on every read, so each get returns a new object;
            // null or empty data yields null.
            get => !StringExtensions.IsNullOrEmpty(SelectionFilterData) ? alleBex.Core.Revit.SelectionFilter.SelectionFilter.From(SelectionFilterData) : null;
            // Setting null stores an empty string, which StatusDesc then reports as a missing
            // selection filter.
            set => SelectionFilterData = value?.ToXML() ?? "";
        }

        public string SelectionFilterData { get; set; }

        #endregion

        #region ColumnNameSelectionList

        /// <summary>
        /// Gets or sets a column to pick a list of selections to iterate over
        /// </summary>
        public string ColumnNameSelectionList { get; set; }

        #endregion

        #region FeatureIds

        /// <summary>
        /// The list of feature ids to synchronize
        /// </summary>
        public string[] FeatureIds { get; set; } = Array.Empty<string>();

        #endregion

        #region Fields

        /// <summary>
        /// The list of fields to synchronize
        /// </summary>
        public DataProfileFieldDefinition[] Fields { get; set; } = Array.Empty<DataProfileFieldDefinition>();

        #endregion

        /// <summary>
        /// Resolves applicable parameter scope
        /// </summary>
        internal ParameterScope ApplicableParameterScope => ParameterScope.All &
                                                            ~(Direction != ProfileDirection.Export
                                                                ? ParameterScope.ReadOnly
                                                                : ParameterScope.None);

        /// <summary>
        /// Returns the first setup problem found, or null when the profile is complete. Checks run
        /// in order: name, selection filter, duplicate column names, then each field's own
        /// validation.
        /// </summary>
        private string StatusDesc()
        {
            // Side effect: when reading from a file, every field's data type is forced to String
            // before validation, so validating also changes Fields.
            if (Direction == ProfileDirection.Import)
                SequenceIterators.ForEach(Fields, field => field.Type = DataType.Text);

            if (StringExtensions.IsNullOrEmpty(Name))
                return string.Format(Messages.ValueRequired,
                    GridColumnHelpers.ResolveColumnCaption(this, profile => profile.Name));

            if (StringExtensions.IsNullOrEmpty(SelectionFilterData))
                return string.Format(Messages.ValueRequired,
                    GridColumnHelpers.ResolveColumnCaption(this, profile => profile.SelectionFilter));

            // The true argument is passed through to the duplicate check on ColumnName; any
            // duplicate fails the whole profile, not just one field.
            if (EnumerableExtensions.Duplicates(Fields, field => field.ColumnName, true).Any())
                return string.Format(Messages.DuplicateValue,
                    GridColumnHelpers.ResolveColumnCaption(new DataProfileFieldDefinition(), field => field.ColumnName));

            // A single invalid field gives the generic message; that field's own StatusInfo holds
            // the detail.
            if (Fields.Any(field => !field.StatusInfo.Validate()))
                return Messages.InvalidFields;

            return null;
        }

        /// <summary>
        /// Parsed selection filter
        /// </summary>
        internal SelectionFilter.SelectionFilter? ExecuteSelectionFilter => _executeSelectionFilter ??= alleBex.Core.Revit.SelectionFilter.SelectionFilter.From(SelectionFilterData);

        #region IBatchableConfiguration

        /// <summary>
        /// Readable text
        /// </summary>
        /// <returns>The display name of this batchable configuration</returns>
        public string GetBatchConfigurationTypeDisplay() => new ConfigurationDisplayName().Profile;

        /// <summary>
        /// Gets the dependencies so that this group is executed after all dependents
        /// </summary>
        /// <param name="candidates">All executeable groups to verify against</param>
        public IEnumerable<(Type type, string key)> GetDependencies(IBatchableConfiguration[] candidates) =>
            PowerShellIntegration.GetTypeNames(Fields);

        #endregion
    }
}
