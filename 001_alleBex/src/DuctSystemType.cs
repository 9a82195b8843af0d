/*
 * When pipes, flex pipes, ducts or flex ducts are added or changed, the updater writes a text
 * parameter on each one. The text joins the element's size value with a parameter read from its
 * type element, through a format string taken from the resources. Only elements whose type name is
 * listed for their kind in the current SystemTypeConfiguration are touched. The second class gives
 * a shared placement base its duct-specific data: the category, the family label, the duct type
 * entries from the same configuration and a list of default parameter names.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Mechanical;
using Autodesk.Revit.DB.Plumbing;
using System.Linq;
using System.Collections.Generic;
using Talnelia.Autodesk.Revit.PublicDefinitions;
using alleBex.Core.Revit.SystemFamilies;
using alleBex.Core.Revit.SystemFamilies.Forms;
using DevExpress.XtraGrid.Columns;

namespace alleBex
{
    internal sealed class SystemFamilyParameterUpdater : AbstractUpdater
    {

        public SystemFamilyParameterUpdater()
        {
        }

        /// <summary>
        /// Runs when pipes, flex pipes, ducts or flex ducts are added or changed.
        /// </summary>
        protected override IEnumerable<UpdaterTrigger> GetTriggers()
        {
            // One filter is shared by both triggers, so the four categories are the only ones that
            // reach Execute.
            ElementMulticategoryFilter filter = new ElementMulticategoryFilter(new BuiltInCategory[]
            {
                BuiltInCategory.OST_PipeCurves,
                BuiltInCategory.OST_FlexPipeCurves,
                BuiltInCategory.OST_DuctCurves,
                BuiltInCategory.OST_FlexDuctCurves
            });
            // One trigger is for additions and one is for any change, so newly placed elements and
            // later edits both reach Execute.
            return new UpdaterTrigger[]
            {
                new UpdaterTrigger(filter, Element.GetChangeTypeElementAddition()),
                new UpdaterTrigger(filter, Element.GetChangeTypeAny())
            };
        }

        internal override void Execute(object applicationObject, UpdaterData updaterData)
        {
            Document document = updaterData.GetDocument();


            IEnumerable<Element> modifiedElements = updaterData.GetChangedElements<Element>();



            // The four name sets are rebuilt from SystemTypeConfiguration.Current on every call,
            // so configuration edits take effect at the next change. Each lookup is an exact,
            // case-sensitive match on the type name.
            HashSet<string> pipeTypeNames = SystemTypeConfiguration.Current.PipeTypes.Select(systemTypeDataEntry => systemTypeDataEntry.TypeName).ToHashSet();
            HashSet<string> flexPipeTypeNames = SystemTypeConfiguration.Current.FlexPipeTypes.Select(systemTypeDataEntry => systemTypeDataEntry.TypeName).ToHashSet();
            HashSet<string> ductTypeNames = SystemTypeConfiguration.Current.DuctTypes.Select(systemTypeDataEntry => systemTypeDataEntry.TypeName).ToHashSet();
            HashSet<string> flexDuctTypeNames = SystemTypeConfiguration.Current.FlexDuctTypes.Select(systemTypeDataEntry => systemTypeDataEntry.TypeName).ToHashSet();

            // Each element is first sorted into one of the four kinds by its runtime class. If its
            // type name is not in the set for that kind, it gets None and is skipped.
            foreach (Element element in modifiedElements)
            {
                SystemTypeToAssign systemTypeToAssign;

                if (element is Pipe)
                {
                    systemTypeToAssign = pipeTypeNames.Contains(element.GetTypeName()) ? SystemTypeToAssign.Pipe : SystemTypeToAssign.None;
                }
                else if (element is FlexPipe)
                {
                    systemTypeToAssign = flexPipeTypeNames.Contains(element.GetTypeName()) ? SystemTypeToAssign.FlexPipe : SystemTypeToAssign.None;
                }
                else if (element is Duct)
                {
                    systemTypeToAssign = ductTypeNames.Contains(element.GetTypeName()) ? SystemTypeToAssign.Duct : SystemTypeToAssign.None;
                }
                else if (element is FlexDuct)
                {
                    systemTypeToAssign = flexDuctTypeNames.Contains(element.GetTypeName()) ? SystemTypeToAssign.FlexDuct : SystemTypeToAssign.None;
                }
                else
                {
                    systemTypeToAssign = SystemTypeToAssign.None;
                }

                if (systemTypeToAssign == SystemTypeToAssign.None)
                {
                    continue;
                }

                // This value is read from the element's type element, not from the instance, so
                // every element of one type gets the same second part.
                string typeValue = document.GetElement(element.GetTypeId()).get_Parameter((BuiltInParameter)ResourceData.ReadInt32(53152)).AsString();

                string parameterValue;

                switch (systemTypeToAssign)
                {
                    case SystemTypeToAssign.Pipe:
                        {
                            // Pipe and flex pipe sizes are read with AsString. Duct and flex duct
                            // sizes use AsValueString, which returns the value formatted for
                            // display.
                            string sizeValue = element.get_Parameter((BuiltInParameter)ResourceData.ReadInt32(53168)).AsString();

                            // All four kinds share format 4837. The first placeholder takes the
                            // normalized size and the second takes the type value.
                            parameterValue = string.Format(StringResource.ReadString(4837), NormalizeParameterText(sizeValue), typeValue);
                            break;
                        }
                    case SystemTypeToAssign.FlexPipe:
                        {
                            string sizeValue = element.get_Parameter((BuiltInParameter)ResourceData.ReadInt32(53172)).AsString();

                            parameterValue = string.Format(StringResource.ReadString(4837), NormalizeParameterText(sizeValue), typeValue);
                            break;
                        }
                    case SystemTypeToAssign.Duct:
                        {
                            string sizeValue = element.get_Parameter((BuiltInParameter)ResourceData.ReadInt32(53160)).AsValueString();

                            parameterValue = string.Format(StringResource.ReadString(4837), NormalizeParameterText(sizeValue), typeValue);
                            break;
                        }
                    case SystemTypeToAssign.FlexDuct:
                        {
                            string sizeValue = element.get_Parameter((BuiltInParameter)ResourceData.ReadInt32(53164)).AsValueString();

                            parameterValue = string.Format(StringResource.ReadString(4837), NormalizeParameterText(sizeValue), typeValue);
                            break;
                        }
                    default:
                        {
                            parameterValue = "";
                            break;
                        }
                }

                // The result is written to the parameter named by resource 20410 on the instance.
                // This happens once per element that was not skipped.
                element.SetParameterValue(StringResource.ReadString(20410), parameterValue, false, ParameterScope.DatabaseStandard);
            }
        }

        /// <summary>
        /// Two replacements run in order: first one character is swapped for another, then one
        /// substring for another. Both values come from the resources. The input must not be null,
        /// because calling Replace on null throws a NullReferenceException.
        /// </summary>
        internal static string NormalizeParameterText(string parameterText)
        {
            return parameterText
                .Replace((char)ResourceData.ReadInt32(53184), (char)ResourceData.ReadInt32(53188))
                .Replace(StringResource.ReadString(2657), StringResource.ReadString(253003));
        }
    }

    internal sealed class SystemFamilyTypePlacer : PlaceSystemFamilyTypeDataBase
    {
        /// <summary>
        /// Holds only OST_DuctCurves, so this placer deals with duct types alone.
        /// </summary>
        private readonly Autodesk.Revit.DB.BuiltInCategory[] categories;
        /// <summary>
        /// Starts empty and is never filled here, so no grid column is marked for value-string
        /// display unless outside code adds one.
        /// </summary>
        private readonly List<GridColumn> columnsToUseValueStringOn;
        /// <summary>
        /// Not readonly, because the DefaultParameters property has a setter that can replace the
        /// whole array.
        /// </summary>
        private string[] defaultParameters;

        public SystemFamilyTypePlacer()
        {
            categories = new BuiltInCategory[] { BuiltInCategory.OST_DuctCurves };
            columnsToUseValueStringOn = new List<GridColumn>();

            // The first two entries are built by joining two shared words with a single space. The
            // others use the shared strings as they stand.
            defaultParameters = new string[]
            {
                /*System*/
                $"{Core.Helpers.Strings.SYSTEM} {Core.Helpers.Strings.CLASSIFICATION}",
                $"{Core.Helpers.Strings.SYSTEM} {Core.Helpers.Strings.TYPE}",
                Core.Helpers.Strings.SYSTEM_NAME,
                Core.Helpers.Strings.SYSTEM_ABBREVIATION,

                Core.Helpers.Strings.SYSTEM_COLOR,
                Core.Helpers.Strings.DISPLAY_SYSTEM_NAME
                /*System*/
            };
        }

        internal override Autodesk.Revit.DB.BuiltInCategory[] Categories => categories;

        internal override string SystemFamilyName => Core.Helpers.Strings.MECHANICAL;
        internal override List<GridColumn> ColumnsToUseValueStringOn => columnsToUseValueStringOn;
        /// <summary>
        /// The configuration's duct entries are returned as they are. The updater reads that same
        /// DuctTypes list to decide which ducts to update.
        /// </summary>
        internal override SystemTypeDataEntry[] CreateTypeData(SystemTypeConfiguration systemTypeConfiguration)
        {
            return systemTypeConfiguration.DuctTypes;
        }

        internal override string[] DefaultParameters { get => defaultParameters; set => defaultParameters = value; }
    }
}
