using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using Autodesk.Revit.DB;
using alleBex.Core.Revit.Framework;
using alleBex.Core.Revit.Sleeves.Forms;

namespace alleBex.Core.Revit.Sleeves
{
    /// <summary>
    /// The sleeves configuration of a document: the sleeve and box-out rules, which models the
    /// runs are taken from, the view sleeves are placed in, the status given to new sleeves, and
    /// the presets offered when sleeves are placed by hand.
    /// </summary>
    [Serializable]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class SleevesConfigurationData : ConfigurationDataBase
    {
        private SleevePlacementDefinition[] sleevePlacementDefinitions = Array.Empty<SleevePlacementDefinition>();

        private BoxOutPlacementDefinition[] boxOutPlacementDefinitions = Array.Empty<BoxOutPlacementDefinition>();

        /// <summary>
        /// Keyed to saved model data, so this GUID must stay fixed across releases.
        /// </summary>
        // A fresh GUID of this build's own: the original storage schema id is hidden data, not part of this build.
        internal override Guid RevitStorageSchemaGuid => new Guid("7ec06b95-9355-4120-87e4-e6867416dac1");

        internal override string RevitFieldName => "Data";

        internal override string DefaultConfigurationData => new SleevesConfigurationData().SerializedData;

        internal override ICommandInfo GetCommandInfo() => new SleevesConfigurationDialog();

        /// <summary>
        /// The sleeve rules, in the order they are tried.
        /// </summary>
        public SleevePlacementDefinition[] SleevePlacementDefinitions
        {
            get => sleevePlacementDefinitions;
            set
            {
                sleevePlacementDefinitions = value ?? Array.Empty<SleevePlacementDefinition>();
                LinkBoxOutDefinitions();
            }
        }

        /// <summary>
        /// The box-out rules the sleeve rules refer to by name.
        /// </summary>
        public BoxOutPlacementDefinition[] BoxOutPlacementDefinitions
        {
            get => boxOutPlacementDefinitions;
            set
            {
                boxOutPlacementDefinitions = value ?? Array.Empty<BoxOutPlacementDefinition>();
                LinkBoxOutDefinitions();
            }
        }

        /// <summary>
        /// A sleeve is hosted on the level its run is on rather than the nearest one.
        /// </summary>
        public bool UseSourceLevel { get; set; }

        /// <summary>
        /// Placed sleeves are locked to their runs in the section views they are checked in.
        /// </summary>
        public bool AddAlignmentLocks { get; set; }

        /// <summary>
        /// Runs are taken from the document itself as well as from the linked models.
        /// </summary>
        public bool IncludePrimaryModelAsSource { get; set; } = true;

        /// <summary>
        /// The path names of the linked models the runs are taken from.
        /// </summary>
        public string[] LinkedModelPathNames { get; set; } = Array.Empty<string>();

        /// <summary>
        /// The status new sleeves are given.
        /// </summary>
        public string PlacementStatus { get; set; }

        /// <summary>
        /// The name of the view sleeves are placed in.
        /// </summary>
        public string PlacementViewName { get; set; }

        /// <summary>
        /// Manual placement uses the placement view without its filters.
        /// </summary>
        public bool ForceUnfilteredView { get; set; }

        /// <summary>
        /// The presets offered for round sleeves placed by hand.
        /// </summary>
        public ManualSleeveParameters[] Round { get; set; } = Array.Empty<ManualSleeveParameters>();

        /// <summary>
        /// The presets offered for box-outs placed by hand.
        /// </summary>
        public ManualSleeveParameters[] Rectangular { get; set; } = Array.Empty<ManualSleeveParameters>();

        /// <summary>
        /// Lists what keeps rules from placing anything: a family type neither loaded in the
        /// document nor at its family file, a box-out rule named but not defined. True when there
        /// is any.
        /// </summary>
        internal bool TryGetIssues(Document document, out string[] issues)
        {
            List<string> found = new List<string>();
            foreach (SleevePlacementDefinition definition in SleevePlacementDefinitions)
            {
                if (!IsAvailable(document, definition.SleeveFamilyName, definition.SleeveFamilyType, definition.SleeveFamilyFilePathExpanded))
                {
                    found.Add(string.Join(" : ", definition.SleeveFamilyName, definition.SleeveFamilyType));
                }
                if (!string.IsNullOrEmpty(definition.BoxOutRuleName) && definition.BoxOutDefinition == null)
                {
                    found.Add(definition.BoxOutRuleName);
                }
            }
            foreach (BoxOutPlacementDefinition definition in BoxOutPlacementDefinitions)
            {
                if (!IsAvailable(document, definition.FamilyName, definition.FamilyType, definition.FilePathExpanded))
                {
                    found.Add(string.Join(" : ", definition.RuleName, definition.FamilyName, definition.FamilyType));
                }
            }
            issues = found.Distinct().ToArray();
            return issues.Length > 0;
        }

        /// <summary>
        /// The issues under the given heading, one a line.
        /// </summary>
        internal string FormatIssues(IEnumerable<string> issues, string heading)
        {
            return string.Join(Environment.NewLine, new[] { heading }.Concat(issues ?? Enumerable.Empty<string>()));
        }

        /// <summary>
        /// Points each sleeve rule at the box-out rule it names.
        /// </summary>
        private void LinkBoxOutDefinitions()
        {
            foreach (SleevePlacementDefinition definition in sleevePlacementDefinitions)
            {
                definition.BoxOutDefinition = string.IsNullOrEmpty(definition.BoxOutRuleName)
                    ? null
                    : boxOutPlacementDefinitions.FirstOrDefault(boxOut => boxOut.RuleName == definition.BoxOutRuleName);
            }
        }

        private static bool IsAvailable(Document document, string familyName, string typeName, string filePath)
        {
            return SleevePlacementDefinition.FindLoadedSymbol(document, familyName, typeName) != null
                || (!string.IsNullOrEmpty(filePath) && File.Exists(filePath));
        }
    }
}
