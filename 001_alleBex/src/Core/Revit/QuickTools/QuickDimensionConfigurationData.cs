using System;
using System.ComponentModel;
using alleBex.Core.Revit.Dimensioning;
using alleBex.Core.Revit.Framework;
using alleBex.Core.Revit.QuickTools.Forms;

namespace alleBex.Core.Revit.QuickTools
{
    /// <summary>
    /// The quick dimension settings, stored in the model: the dimension style (family and type)
    /// the strings are drawn with, which points of the elements they measure between, how
    /// elements and references are picked, and how many elements one string may hold. The quick
    /// dimension configuration form edits them.
    /// </summary>
    [Serializable]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class QuickDimensionConfigurationData : ConfigurationDataBase
    {
        public string DimensionFamilyName { get; set; }

        public string DimensionTypeName { get; set; }

        /// <summary>
        /// Which points of the elements the dimension references.
        /// </summary>
        public DimensionRefPointType DimensionMethod { get; set; }

        /// <summary>
        /// Edges are picked as references, besides the elements.
        /// </summary>
        public bool SelectEdges { get; set; }

        /// <summary>
        /// Elements of linked models may be picked; they are measured at their origins.
        /// </summary>
        public bool SelectLinkedModelOrigins { get; set; }

        /// <summary>
        /// The user picks where the dimension line goes.
        /// </summary>
        public bool PromptForDimensionLocation { get; set; }

        /// <summary>
        /// The most elements one dimension string holds; the form offers 2 to 100, and the upper
        /// bound, which puts no practical limit on a string, is the default.
        /// </summary>
        public int MaxElementsPerString { get; set; } = 100;

        /// <summary>
        /// Picking goes on after each string until the user stops.
        /// </summary>
        public bool ContinuousDimension { get; set; }

        internal override Guid RevitStorageSchemaGuid => typeof(QuickDimensionConfigurationData).GUID;

        internal override string RevitFieldName => nameof(QuickDimensionConfigurationData);

        internal override ICommandInfo GetCommandInfo() => new QuickDimensionConfigurationDialog();

        internal override string DefaultConfigurationData => LibraryDataFactory.Serialize<object>(new QuickDimensionConfigurationData());
    }
}
