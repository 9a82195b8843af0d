using System.Xml.Serialization;

namespace alleBex.Core.Revit.Integration
{
    public partial class DataProfileDefinition
    {
        /// <summary>
        /// What the profile applies to: a profile limited to no feature is the general profile.
        /// </summary>
        [XmlIgnore]
        public DataProfileType Type => FeatureIds == null || FeatureIds.Length == 0 ? DataProfileType.EverythingElse : DataProfileType.LimitedToFeatures;

        /// <summary>
        /// Replaces the profile's selection filter, for a run that overrides it.
        /// </summary>
        internal void UpdateSelectionFilter(global::alleBex.Core.Revit.SelectionFilter.SelectionFilter selectionFilter)
        {
            SelectionFilter = selectionFilter;
            _executeSelectionFilter = null;
        }

        /// <summary>
        /// Replaces the profile's selection scope, for a run that overrides it.
        /// </summary>
        internal void UpdateSelectionScope(SelectionScope selectionScope)
        {
            SelectionScope = selectionScope;
        }
    }
}
