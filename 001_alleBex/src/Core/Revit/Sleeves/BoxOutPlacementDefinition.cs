using System;
using System.ComponentModel;
using System.Xml.Serialization;
using Autodesk.Revit.DB;
using alleBex.Core.Revit.UI;

namespace alleBex.Core.Revit.Sleeves
{
    /// <summary>
    /// One box-out rule: the family type of the box-out that replaces sleeves lying close
    /// together, how close they must lie (measured edge to edge or centre to centre), and how much
    /// the box-out is made larger than the runs it holds.
    /// </summary>
    [Serializable]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class BoxOutPlacementDefinition : IStatusProvider
    {
        /// <summary>
        /// Rebuilt by the constructor rather than stored, since it holds a delegate bound to this
        /// instance.
        /// </summary>
        [NonSerialized]
        private readonly ChangeTracker statusInfo;

        public BoxOutPlacementDefinition()
        {
            statusInfo = new ChangeTracker(false, Validate);
        }

        /// <summary>
        /// The name sleeve rules refer to this rule by.
        /// </summary>
        public string RuleName { get; set; }

        public string FamilyName { get; set; }

        public string FamilyType { get; set; }

        /// <summary>
        /// The family file the box-out family is loaded from; it may hold environment variables.
        /// </summary>
        public string FilePath { get; set; }

        /// <summary>
        /// <see cref="FilePath"/> with its environment variables expanded.
        /// </summary>
        [XmlIgnore]
        public string FilePathExpanded
        {
            get => string.IsNullOrEmpty(FilePath) ? FilePath : Environment.ExpandEnvironmentVariables(FilePath);
            set => FilePath = value;
        }

        /// <summary>
        /// The runs' insulation counts toward their size and their distance apart.
        /// </summary>
        public bool EvaluateInsulation { get; set; }

        /// <summary>
        /// Whether the distance between runs is measured between their surfaces or their axes.
        /// </summary>
        public BoxOutAssociationMethod AssociationMethod { get; set; }

        /// <summary>
        /// The largest distance (in feet) at which runs share one box-out.
        /// </summary>
        public double AssociationValue { get; set; }

        public double IncrementHeightValue { get; set; }

        public double IncrementWidthValue { get; set; }

        public double LengthExtensionValue { get; set; }

        public ChangeTracker StatusInfo => statusInfo;

        /// <summary>
        /// The box-out family type in the document, loaded from <see cref="FilePath"/> when the
        /// document lacks it (which needs an open transaction); null when neither has it.
        /// </summary>
        internal FamilySymbol FindFamilySymbol(Document document)
        {
            FamilySymbol symbol = SleevePlacementDefinition.FindLoadedSymbol(document, FamilyName, FamilyType);
            if (symbol != null || string.IsNullOrEmpty(FilePathExpanded))
            {
                return symbol;
            }
            return RevitExtensions2.FindFamilySymbol(document, FamilyType, FilePathExpanded);
        }

        /// <summary>
        /// Null when the rule is complete; otherwise names the first missing field: rule name,
        /// family, then type.
        /// </summary>
        private string Validate()
        {
            if (StringExtensions.IsNullOrEmpty(RuleName))
            {
                return string.Format(alleBex.Properties.Resources.RequiredFieldMessage, GridColumnHelpers.ResolveColumnCaption(this, definition => definition.RuleName));
            }
            if (StringExtensions.IsNullOrEmpty(FamilyName))
            {
                return string.Format(alleBex.Properties.Resources.RequiredFieldMessage, GridColumnHelpers.ResolveColumnCaption(this, definition => definition.FamilyName));
            }
            if (StringExtensions.IsNullOrEmpty(FamilyType))
            {
                return string.Format(alleBex.Properties.Resources.RequiredFieldMessage, GridColumnHelpers.ResolveColumnCaption(this, definition => definition.FamilyType));
            }
            return null;
        }
    }
}
