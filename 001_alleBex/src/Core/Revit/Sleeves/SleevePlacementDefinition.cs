using System;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Xml.Serialization;
using Autodesk.Revit.DB;
using alleBex.Core.Revit.UI;

namespace alleBex.Core.Revit.Sleeves
{
    /// <summary>
    /// One sleeve rule: which runs (run filter) passing through which hosts (host filter) get
    /// which sleeve family type, how much the sleeve is made larger than the run, and the box-out
    /// rule the sleeves are turned into when several lie close together.
    /// </summary>
    [Serializable]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class SleevePlacementDefinition : IStatusProvider
    {
        /// <summary>
        /// Rebuilt by the constructor rather than stored, since it holds a delegate bound to this
        /// instance.
        /// </summary>
        [NonSerialized]
        private readonly ChangeTracker statusInfo;

        public SleevePlacementDefinition()
        {
            statusInfo = new ChangeTracker(false, Validate);
        }

        /// <summary>
        /// The runs (ducts, pipes, fittings) the rule places sleeves on.
        /// </summary>
        public SelectionFilter.SelectionFilter RunSelectionFilter { get; set; }

        /// <summary>
        /// The hosts (walls, floors) the runs must pass through.
        /// </summary>
        public SelectionFilter.SelectionFilter HostSelectionFilter { get; set; }

        public string SleeveFamilyName { get; set; }

        public string SleeveFamilyType { get; set; }

        /// <summary>
        /// The family file the sleeve family is loaded from when the document lacks it; it may
        /// hold environment variables.
        /// </summary>
        public string SleeveFamilyFilePath { get; set; }

        /// <summary>
        /// <see cref="SleeveFamilyFilePath"/> with its environment variables expanded.
        /// </summary>
        [XmlIgnore]
        public string SleeveFamilyFilePathExpanded
        {
            get => string.IsNullOrEmpty(SleeveFamilyFilePath) ? SleeveFamilyFilePath : Environment.ExpandEnvironmentVariables(SleeveFamilyFilePath);
            set => SleeveFamilyFilePath = value;
        }

        /// <summary>
        /// The run's insulation counts toward its size.
        /// </summary>
        public bool EvaluateInsulation { get; set; }

        /// <summary>
        /// Whether the width is made larger by a number of sizes (of the run's size list) or by a
        /// length.
        /// </summary>
        public IncrementByOption IncrementWidthBy { get; set; }

        /// <summary>
        /// The number of sizes, or the length (in feet), the width is made larger by.
        /// </summary>
        public double IncrementWidthValue { get; set; }

        /// <summary>
        /// <see cref="IncrementWidthValue"/> as shown in the grid: a whole number of sizes, or a
        /// length in the document's units.
        /// </summary>
        [XmlIgnore]
        public string IncrementWidthValueDisplayValue
        {
            get
            {
                if (IncrementWidthBy == IncrementByOption.IndexPosition)
                {
                    return ((int)IncrementWidthValue).ToString(CultureInfo.CurrentCulture);
                }
                return DocumentProvider.Document == null
                    ? IncrementWidthValue.ToString(CultureInfo.CurrentCulture)
                    : RevitExtensions2.FormatLength(IncrementWidthValue, DocumentProvider.Document, UnitCategory.Length);
            }
            set
            {
                if (IncrementWidthBy == IncrementByOption.IndexPosition)
                {
                    IncrementWidthValue = int.TryParse(value, NumberStyles.Integer, CultureInfo.CurrentCulture, out int index) ? index : 0;
                }
                else if (DocumentProvider.Document != null && RevitExtensions2.TryParseLength(value, DocumentProvider.Document, UnitCategory.Length, out double length))
                {
                    IncrementWidthValue = length;
                }
                else
                {
                    IncrementWidthValue = double.TryParse(value, NumberStyles.Float, CultureInfo.CurrentCulture, out double number) ? number : 0.0;
                }
            }
        }

        /// <summary>
        /// The length (in feet) the sleeve is made longer than the host is deep.
        /// </summary>
        public double IncrementLengthValue { get; set; }

        /// <summary>
        /// The name of the box-out rule the sleeves of this rule are turned into; empty for none.
        /// </summary>
        public string BoxOutRuleName { get; set; }

        /// <summary>
        /// The box-out rule named by <see cref="BoxOutRuleName"/>, linked by the configuration
        /// that holds both.
        /// </summary>
        [XmlIgnore]
        public BoxOutPlacementDefinition BoxOutDefinition { get; set; }

        public ChangeTracker StatusInfo => statusInfo;

        /// <summary>
        /// The sleeve family type in the document, loaded from <see cref="SleeveFamilyFilePath"/>
        /// when the document lacks it (which needs an open transaction); null when neither has it.
        /// </summary>
        internal FamilySymbol FindOrLoadFamilySymbol(Document document)
        {
            FamilySymbol symbol = FindLoadedSymbol(document, SleeveFamilyName, SleeveFamilyType);
            if (symbol != null || string.IsNullOrEmpty(SleeveFamilyFilePathExpanded))
            {
                return symbol;
            }
            return RevitExtensions2.FindFamilySymbol(document, SleeveFamilyType, SleeveFamilyFilePathExpanded);
        }

        /// <summary>
        /// The type of that name of the family of that name loaded in the document, or null.
        /// </summary>
        internal static FamilySymbol FindLoadedSymbol(Document document, string familyName, string typeName)
        {
            if (document == null || string.IsNullOrEmpty(familyName) || string.IsNullOrEmpty(typeName))
            {
                return null;
            }
            return RevitExtensions2.GetFamilies(document)
                .Where(family => family.Name == familyName)
                .SelectMany(family => RevitExtensions2.ToElements(family.GetFamilySymbolIds(), document))
                .OfType<FamilySymbol>()
                .FirstOrDefault(symbol => symbol.Name == typeName);
        }

        /// <summary>
        /// Null when the rule is complete; otherwise names the first missing field: family, then
        /// type.
        /// </summary>
        private string Validate()
        {
            if (StringExtensions.IsNullOrEmpty(SleeveFamilyName))
            {
                return string.Format(alleBex.Properties.Resources.RequiredFieldMessage, GridColumnHelpers.ResolveColumnCaption(this, definition => definition.SleeveFamilyName));
            }
            if (StringExtensions.IsNullOrEmpty(SleeveFamilyType))
            {
                return string.Format(alleBex.Properties.Resources.RequiredFieldMessage, GridColumnHelpers.ResolveColumnCaption(this, definition => definition.SleeveFamilyType));
            }
            return null;
        }
    }
}
