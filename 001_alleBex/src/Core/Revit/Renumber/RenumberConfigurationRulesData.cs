/*
 * Holds one renumbering rule: the selection filter, the start value with prefix and suffix, the
 * parameters that receive the number, the fabrication-part compare settings and the PowerShell run
 * options. A ChangeTracker built in the constructor calls BuildStatusMessage to report the first
 * missing or invalid field. EnsureInitialized moves two older settings into their PowerShell
 * fields once per object. ApplyNumbering returns the current start value and advances StartingNum
 * for the next element. GetEffectiveIgnoreFields adds the fixed AlwaysIgnoreFields set to the
 * user's list.
 */
#nullable disable

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Xml.Serialization;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Fabrication;
using alleBex.Core.Revit.Renumber.Forms;
using alleBex.Core.Revit.SelectionFilter;
using alleBex.Core.Revit.UI;

namespace alleBex.Core.Revit.Renumber
{
#pragma warning disable CS0618 // Type or member is obsolete
#pragma warning disable CS0612 // Type or member is obsolete
    [Serializable]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class RenumberConfigurationRulesData : SelectionFilterUpdaterRule, IStatusProvider, IPowerShellRunSettings
    {
        #region public fields

        /// <summary>
        /// Marked NonSerialized, so the tracker is never persisted; every instance gets a new one
        /// from the constructor.
        /// </summary>
        [NonSerialized] private readonly ChangeTracker _statusInfo;

        #endregion

        public RenumberConfigurationRulesData()
        {
            _statusInfo = new ChangeTracker(true, BuildStatusMessage);
        }

        public bool IsMigrated62 { get; set; } = false;

        /// <summary>
        /// Runs once per object, guarded by IsMigrated62. Both old values are copied before
        /// ProcessNestedElements is reset to false, so reversing these steps would lose the
        /// nested-elements setting.
        /// </summary>
        internal RenumberConfigurationRulesData EnsureInitialized()
        {
            if (IsMigrated62) return this;

            PowerShellNestedElements = ProcessNestedElements;
            PowerShellRunElementsSelectionFilterData = SourceParameterTemplate;
            ProcessNestedElements = false;
            IsMigrated62 = true;

            return this;
        }

        #region public properties

        public int Order { get; set; }

        public string Prefix { get; set; }

        public string StartingNum { get; set; }

        public string Suffix { get; set; }

        public string[] WriteToParameters { get; set; } = { };

        [XmlIgnore]
        public string WriteToParametersDisplay
        {
            // The getter shows each stored parameter under its localized name in the current
            // document. The setter stores whatever SplitList returns for the edited text.
            get => RenumberConfiguration.JoinWithSeparator(WriteToParameters.Select(p =>
                RevitExtensions2.ToLocalizedNames(p, true, DocumentProvider.CurrentDocument, StringDictionaryHolder.StringDictionary)));

            set => WriteToParameters = RenumberConfiguration.SplitList(value);
        }

        public bool IgnoreNumbered { get; set; } = false;

        public bool TagItems { get; set; } = false;
        public bool SameForIdenticalParts { get; set; } = false;

        public FabricationPartCompareType[] IgnoreFields { get; set; } = { };
        public bool IgnoreDynamicHoles { get; set; } = false;

        public bool ProcessNestedElements { get; set; } = true;

        #region Powershell

        public ChangeTracker StatusInfo => _statusInfo;

        /// <summary>
        /// Checks Name, SelectionFilterData, StartingNum and WriteToParameters in that order. It
        /// returns the message for the first field that fails, or null when all four pass.
        /// </summary>
        internal string BuildStatusMessage()
        {
            if (StringExtensions.IsNullOrEmpty(Name))
            {
                return string.Format(Properties.Resources.ValidationRequiredField,
                    GridColumnHelpers.ResolveColumnCaption(this, p => p.Name));
            }

            if (StringExtensions.IsNullOrEmpty(SelectionFilterData))
            {
                return string.Format(Properties.Resources.ValidationRequiredField,
                    GridColumnHelpers.ResolveColumnCaption(this, p => p.SelectionFilterData));
            }

            // The two out values are not used here. Only the combined result decides whether
            // StartingNum is reported as invalid.
            if (!GetStartingIndexKind(out bool pIsNumber, out bool pNotIsEmpty))
            {
                return string.Format(Properties.Resources.ValidationInvalidField,
                    GridColumnHelpers.ResolveColumnCaption(this, p => p.StartingNum));
            }

            if (EnumerableExtensions.IsNullOrEmpty(WriteToParameters))
            {
                return string.Format(Properties.Resources.ValidationRequiredField,
                    GridColumnHelpers.ResolveColumnCaption(this, p => p.WriteToParametersDisplay));
            }

            return null;
        }

        public bool PowerShellActiveView { get; set; }
        public bool PowerShellConnectedElements { get; set; }
        public bool PowerShellContainedElements { get; set; }
        public bool PowerShellLinkedModels { get; set; }
        public bool PowerShellNestedElements { get; set; }
        public string PowerShellRunElementsSelectionFilterData { get; set; } = null;
        public bool PowerShellRunElementsProcessBranches { get; set; }
        public bool PowerShellRunElements { get; set; }
        public string[] PowerShellDataTableNames { get; set; } = { };

        public string SourceParameterTemplate { get; set; } = null;

        public string PowerShellScript { get; set; } = null;

        /// <summary>
        /// XmlIgnore keeps this display form out of the XML, so only PowerShellScript is stored;
        /// the getter and setter convert to and from it.
        /// </summary>
        [XmlIgnore]
        public string PowerShellScriptDisplay
        {
            get => PowerShellScript.ToDisplayScript();
            set => PowerShellScript = value.FromDisplayScript();
        }

        #endregion

        #endregion

        #region private methods

        /// <summary>
        /// Returns true when either check passes, so only a value that fails both IsNumeric and
        /// IsNotEmpty is rejected.
        /// </summary>
        private bool GetStartingIndexKind(out bool pIsNumber, out bool pNotIsEmpty)
        {
            pIsNumber = StartingNum.IsNumeric();
            pNotIsEmpty = StartingNum.IsNotEmpty();

            return pIsNumber || pNotIsEmpty;
        }

        /// <summary>
        /// Returns the start value as it was on entry and leaves the next value in StartingNum, so
        /// repeated calls hand out successive numbers. A value that fails GetStartingIndexKind
        /// throws instead of being numbered.
        /// </summary>
        internal string ApplyNumbering()
        {
            if (!GetStartingIndexKind(out bool pIsNumber, out bool pNotIsEmpty))
            {
                throw new InvalidOperationException("This value was validated already at setter");
            }

            var _startingnum = StartingNum;

            switch (pIsNumber)
            {
                case true:
                    StartingNum = StringExtensions.PadLeftWithSpaces(StartingNum);
                    break;
                default:

                    if (pNotIsEmpty)
                    {
                        // Text that is not numeric is advanced through Pad, with
                        // IncrementAlphanumericSuffix as the step and 'A' as an argument.
                        StartingNum = StringExtensions.Pad(StartingNum, ConnectionState.Inactive,
                            StringExtensions.GetTrimPredicate(StateKind.Letter), IncrementAlphanumericSuffix, 'A');
                    }

                    break;
            }

            return _startingnum;
        }

        /// <summary>
        /// Only the last character changes, with no carry into earlier characters: "B7" becomes
        /// "B8", "AZ" becomes "AA", and "Z" becomes "A". The input needs at least one character
        /// because the last index is read first.
        /// </summary>
        private static string IncrementAlphanumericSuffix(string pValue)
        {
            var lastChar = pValue[pValue.Length - 1];
            var incremented = lastChar != 'Z'
                ? ((char)(lastChar + 1)).ToString()
                : "A";

            if (pValue.Length != 1)
            {
                return string.Concat(pValue.Substring(0, pValue.Length - 1), incremented);
            }

            return incremented;
        }

        #endregion

        /// <summary>
        /// The user's fields fill the first slots and the enforced set fills the rest. For example,
        /// two user fields plus the five enforced ones give an array of length seven. A field that
        /// appears in both lists shows up twice in the result.
        /// </summary>
        internal FabricationPartCompareType[] GetEffectiveIgnoreFields()
        {
            //user specified
            var partCompareTypes = IgnoreFields;
            //enforced
            var enforcedCollection = AlwaysIgnoreFields;

            var updatedPartCompareTypes = new FabricationPartCompareType[partCompareTypes.Length + enforcedCollection.Count];
            var pMaxSimpleLoopCount = partCompareTypes.Length;

            for (int i = 0, j = 0; i < pMaxSimpleLoopCount; i++, j += 1)
            {
                var fabricationPartCompareType = partCompareTypes[i];

                updatedPartCompareTypes[j] = fabricationPartCompareType;
            }

            foreach (var fabricationPartCompareType in enforcedCollection)
            {
                // pMaxSimpleLoopCount holds the next free slot here, starting right after the
                // copied user fields.
                updatedPartCompareTypes[pMaxSimpleLoopCount] = fabricationPartCompareType;

                pMaxSimpleLoopCount++;
            }

            return updatedPartCompareTypes;
        }


        /// <summary>
        /// Added to every rule's ignore list by GetEffectiveIgnoreFields, whatever the user has
        /// selected in IgnoreFields.
        /// </summary>
        internal static HashSet<FabricationPartCompareType> AlwaysIgnoreFields { get; } = new HashSet<FabricationPartCompareType>()
        {
            FabricationPartCompareType.ParameterValue, FabricationPartCompareType.Unknown,
            (FabricationPartCompareType)6012,
            (FabricationPartCompareType)6004,
            (FabricationPartCompareType)6011
        };
    }
#pragma warning restore CS0612 // Type or member is obsolete
#pragma warning restore CS0618 // Type or member is obsolete
}
