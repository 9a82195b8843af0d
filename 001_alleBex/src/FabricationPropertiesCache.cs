/*
 * Gathers project fabrication and parameter-management settings from a Revit document once and
 * holds them for read-only use by the code that fills fabrication properties. The public
 * constructor does all the work in a fixed order: fabrication custom data, part statuses, user
 * names, carry-over and spooling parameter sets, managed-parameter settings, then the ancillary
 * product-code description table. Each result sits in a readonly field exposed by a getter.
 * GetAncillaryDescription is the only method; it reads the description table and the two fallback
 * texts set at the end of the constructor.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Autodesk.Revit.DB;
using alleBex.Mechanical.Revit.PropertiesPanel;
using alleBex.Mechanical.Revit.Spooling;

namespace alleBex
{
    /// <summary>
    /// Built once per document; every value is fixed at construction, so changes to the project
    /// settings are not seen until a new instance is made.
    /// </summary>
    internal sealed class FabricationPropertiesCache
    {
        private readonly bool _autoAddNewFabParameters;
        private readonly CustomDataEntry[] _customProperties = System.Array.Empty<CustomDataEntry>();
        private readonly Dictionary<string, int> _statuses = new Dictionary<string, int>();
        private readonly string[] _userDefinedNames = System.Array.Empty<string>();
        private readonly HashSet<string> _carryOverValuesParameterNames = new HashSet<string>();
        private readonly HashSet<string> _spoolCustomDataParameters = new HashSet<string>();
        private readonly ParameterToken[] _ancillaryValueComponents;
        private readonly Dictionary<string, bool> _processFabParameterLookup = new Dictionary<string, bool>();
        private readonly Dictionary<string, string> _ancillaryProductCodeDescriptionLookup;
        private readonly string _ancillaryProductCodeDescriptionNotFound;
        private readonly string _ancillaryProductCodeDescriptionInvalidConfiguration;

        /// <summary>
        /// Leaves the initialized fields as empty arrays and collections, but the ancillary tokens
        /// and description lookup stay null and the auto-add flag stays false.
        /// </summary>
        internal FabricationPropertiesCache() { }

        public FabricationPropertiesCache(Document document, IEnumerable<string> userDefinedNames)
        {
            var fittingConfiguration = FabricationConfiguration.GetFabricationConfiguration(document);

            // Keeps only indexes whose custom data exists and sorts by the formatted display name,
            // not by the raw custom data name.
            _customProperties = fittingConfiguration.GetAllCustomDatas()
                .Where(fittingConfiguration.CustomDataExists)
                .Select(index => new CustomDataEntry(
                    index,
                    string.Format(StringResource.ReadString(274676), fittingConfiguration.GetCustomDataName(index)),
                    fittingConfiguration.GetCustomDataType(index)))
                .OrderBy(cp => cp.Name)
                .ToArray();

            // Inverts the status lookup to map name to key; dropping repeated names first keeps
            // ToDictionary from throwing on a duplicate key, so two keys sharing one name yield a
            // single entry.
            _statuses = SequenceIterators.DistinctBy(RevitExtensions2.GetPartStatusLookup(document), kvp => kvp.Value)
                .OrderBy(kvp => kvp.Key)
                .ToDictionary(kvp => kvp.Value, kvp => kvp.Key);

            // A null name list becomes an empty sorted array, so UserDefinedNames is never null
            // here.
            _userDefinedNames = (userDefinedNames ?? System.Array.Empty<string>())
                .OrderBy(x => x)
                .ToArray();

            _carryOverValuesParameterNames = EnumerableExtensions.ToHashSet(RevitConfigurationExtensions.LoadConfiguration<CarryOverValues>(document).ParameterNames);
            _spoolCustomDataParameters = EnumerableExtensions.ToHashSet(RevitConfigurationExtensions.LoadConfiguration<SpoolingConfigurationData>(document).CustomData);

            var manageProjectParameterData = RevitConfigurationExtensions.LoadConfiguration<ManageProjectParameterData>(document);

            _autoAddNewFabParameters = manageProjectParameterData.AutomaticallyCreateParameters;

            _processFabParameterLookup = manageProjectParameterData.GetManagedParameterMap();

            // Each template token keeps its raw text, whether it was delimited, and only the first
            // part of the split after its delimiters are trimmed; the rest of the split is
            // discarded.
            _ancillaryValueComponents = RevitExtensions2.SplitTokens(manageProjectParameterData.AncillaryValueTemplate)
                .Select(x => new ParameterToken(
                    x,
                    RevitExtensions2.IsDelimited(x),
                    RevitExtensions2.SplitFirst(RevitExtensions2.TrimDelimiters(x), out _)))
                .ToArray();

            _ancillaryProductCodeDescriptionNotFound = manageProjectParameterData.AncillaryDescriptionNotFoundText;

            _ancillaryProductCodeDescriptionInvalidConfiguration = manageProjectParameterData.AncillaryDescriptionInvalidConfigurationText;

            try
            {
                StaticHolder91.Current?.LogInfo(StringResource.ReadString(275495));
                // The empty dictionary is created before the table read, because the row loop adds
                // through the property that reads this field.
                _ancillaryProductCodeDescriptionLookup = new Dictionary<string, string>();

                var lookupTable = Slot1092.ReadTable(document, manageProjectParameterData.AncillaryDescriptionTableName, out _);
                SequenceIterators.ForEach(
                    lookupTable.Rows.Cast<DataRow>(),
                    row => EnumerableExtensions.GetOrAdd(
                        AncillaryProductCodeDescriptionLookup,
                        row[manageProjectParameterData.AncillaryDescriptionProductCodeField].ToString(),
                        row[manageProjectParameterData.AncillaryDescriptionDescriptionField].ToString()));
            }
            catch (System.Exception ex)
            {
                StaticHolder91.Current?.LogError(ex);
                // Any failure while reading the table, including an error partway through the
                // rows, replaces the partly filled dictionary with the shared fallback dictionary.
                _ancillaryProductCodeDescriptionLookup = StringDictionaryHolder.StringDictionary;
            }
        }

        public CustomDataEntry[] CustomProperties => _customProperties;
        public Dictionary<string, int> Statuses => _statuses;
        public string[] UserDefinedNames => _userDefinedNames;
        public HashSet<string> CarryOverValuesParameterNames => _carryOverValuesParameterNames;
        public HashSet<string> SpoolCustomDataParameters => _spoolCustomDataParameters;
        public bool AutoAddNewFabParameters => _autoAddNewFabParameters;
        public ParameterToken[] AncillaryValueComponents => _ancillaryValueComponents;
        public Dictionary<string, bool> ProcessFabParameterLookup => _processFabParameterLookup;
        private Dictionary<string, string> AncillaryProductCodeDescriptionLookup => _ancillaryProductCodeDescriptionLookup;
        private string AncillaryProductCodeDescriptionNotFound => _ancillaryProductCodeDescriptionNotFound;
        private string AncillaryProductCodeDescriptionInvalidConfiguration => _ancillaryProductCodeDescriptionInvalidConfiguration;

        /// <summary>
        /// With a lookup present, the product code goes through GetOrAdd with the
        /// invalid-configuration text as the value to use if the code is absent; the not-found text
        /// is returned only when no lookup exists, as after the parameterless constructor.
        /// </summary>
        public string GetAncillaryDescription(string productCode)
        {
            return AncillaryProductCodeDescriptionLookup != null
                ? EnumerableExtensions.GetOrAdd(AncillaryProductCodeDescriptionLookup, productCode, AncillaryProductCodeDescriptionInvalidConfiguration)
                : AncillaryProductCodeDescriptionNotFound;
        }
    }
}
