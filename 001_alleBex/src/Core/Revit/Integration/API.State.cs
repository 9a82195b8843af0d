using System;
using System.Collections.Generic;
using System.Globalization;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace alleBex.Core.Revit.Integration
{
    public static partial class API
    {
        /// <summary>
        /// The response given where there is no data, read by name from the add-in's resources.
        /// </summary>
        public static string NoDataResult => global::alleBex.Properties.Resources.GetString(nameof(NoDataResult));

        /// <summary>
        /// Backs <see cref="ExecutionTimestamp"/>.
        /// </summary>
        private static string executionTimestampValue;

        /// <summary>
        /// Backs <see cref="ResolveFabAncillaryDescription"/>: the resolver that gives a fabrication
        /// ancillary's description from the document and the ancillary's name.
        /// </summary>
        private static readonly Setting<Func<Document, string, string>> fabAncillaryDescriptionResolver =
            new Setting<Func<Document, string, string>>(nameof(fabAncillaryDescriptionResolver));

        /// <summary>
        /// Backs <see cref="FieldColumnNamesLookup"/>: the column-name lists registered by id.
        /// </summary>
        private static readonly Setting<Dictionary<string, (string DisplayName, string[] FieldColumnNames)>> fieldColumnNameTable =
            new Setting<Dictionary<string, (string DisplayName, string[] FieldColumnNames)>>(nameof(fieldColumnNameTable), true);

        /// <summary>
        /// Backs <see cref="ImplementingFeaturesLookup"/>: the names of the implementing features
        /// registered by id.
        /// </summary>
        private static readonly Setting<Dictionary<string, string>> implementingFeatureTable =
            new Setting<Dictionary<string, string>>(nameof(implementingFeatureTable), true);

        /// <summary>
        /// Backs <see cref="IntegrationRibbonPanel"/>.
        /// </summary>
        private static RibbonPanel ribbonPanel;

        /// <summary>
        /// Makes sure the registration tables the data profiles read (the column-name lists and
        /// the implementing features) exist before profiles are read or shown.
        /// </summary>
        internal static void EnsureDataProfilesLoaded()
        {
            _ = FieldColumnNamesLookup.Value;
            _ = ImplementingFeaturesLookup.Value;
        }

        /// <summary>
        /// Whether the add-in's licence is valid, which the data APIs require: checked anew each
        /// time, as the product information API checks it.
        /// </summary>
        internal static bool IsLicensed()
        {
            return ProductInfo.API.IsLicensed;
        }

        /// <summary>
        /// The text a profile direction is stored and reported under.
        /// </summary>
        private static string GetDatabaseValue(this ProfileDirection direction)
        {
            return direction.ToString();
        }

        /// <summary>
        /// The value of a special parameter (one of <see cref="SpecialParameterNameKeys"/>) for the
        /// element: its id, unique id, location, link and nesting; the add-in's and Revit's versions,
        /// the time of the run, the user and the workstation; the project's information and file.
        /// A key that is none of these (fabrication ancillary keys among them, which are read per
        /// ancillary) gives the default value.
        /// </summary>
        internal static string GetParameterText(Element element, string key, string defaultValue)
        {
            Document document = element.Document;
            ProjectInfo project = document.ProjectInformation;
            switch (key)
            {
                case SpecialParameterNameKeys.Element_Id:
                    return element.Id.Value.ToString(CultureInfo.InvariantCulture);
                case SpecialParameterNameKeys.Element_UniqueId:
                    return element.UniqueId;
                case SpecialParameterNameKeys.Element_X:
                    return GetLocationPoint(element)?.X.ToString(CultureInfo.InvariantCulture) ?? defaultValue;
                case SpecialParameterNameKeys.Element_Y:
                    return GetLocationPoint(element)?.Y.ToString(CultureInfo.InvariantCulture) ?? defaultValue;
                case SpecialParameterNameKeys.Element_Z:
                    return GetLocationPoint(element)?.Z.ToString(CultureInfo.InvariantCulture) ?? defaultValue;
                case SpecialParameterNameKeys.Element_InLinkedModel:
                    return document.IsLinked.ToString();
                case SpecialParameterNameKeys.Element_LinkedModelSource:
                    return document.IsLinked ? document.Title : "";
                case SpecialParameterNameKeys.Element_IsNested:
                    return (element is FamilyInstance instance && instance.SuperComponent != null).ToString();
                case SpecialParameterNameKeys.alleBex_ProductVersion:
                    return typeof(API).Assembly.GetName().Version.ToString();
                case SpecialParameterNameKeys.alleBex_RevitVersion:
                    return document.Application?.VersionName ?? defaultValue;
                case SpecialParameterNameKeys.alleBex_Timestamp:
                    return ExecutionTimestamp ?? defaultValue;
                case SpecialParameterNameKeys.alleBex_WindowsUserName:
                    return Environment.UserName;
                case SpecialParameterNameKeys.alleBex_WorkstationName:
                    return Environment.MachineName;
                case SpecialParameterNameKeys.Project_Address:
                    return project.Address;
                case SpecialParameterNameKeys.Project_Author:
                    return project.Author;
                case SpecialParameterNameKeys.Project_BuildingName:
                    return project.BuildingName;
                case SpecialParameterNameKeys.Project_ClientName:
                    return project.ClientName;
                case SpecialParameterNameKeys.Project_IssueDate:
                    return project.IssueDate;
                case SpecialParameterNameKeys.Project_OrgName:
                    return project.OrganizationName;
                case SpecialParameterNameKeys.Project_OrgDescription:
                    return project.OrganizationDescription;
                case SpecialParameterNameKeys.Project_Name:
                    return project.Name;
                case SpecialParameterNameKeys.Project_Number:
                    return project.Number;
                case SpecialParameterNameKeys.Project_Status:
                    return project.Status;
                case SpecialParameterNameKeys.Project_FilePath:
                    return document.PathName;
                case SpecialParameterNameKeys.Project_FileName:
                    return System.IO.Path.GetFileName(document.PathName ?? "");
                default:
                    return defaultValue;
            }
        }

        /// <summary>
        /// Collects the values of the document's export profile of the given name from the
        /// elements, as <see cref="CollectParameterValues(DataProfileDefinition, LinkedElementWrapper[], OnElementProcessed)"/> does.
        /// </summary>
        internal static Dictionary<string, Dictionary<string, string>> CollectParameterValues(this Document document, string profileName, LinkedElementWrapper[] elements, OnElementProcessed onElementProcessed)
        {
            return document.GetProfileDefinition(profileName, ProfileDirection.Export).CollectParameterValues(elements, onElementProcessed);
        }

        /// <summary>
        /// The collected rows as a table: one row for each collected row, one column for each
        /// field.
        /// </summary>
        internal static System.Data.DataTable ToDataTable(this Dictionary<string, Dictionary<string, string>> rows, string tableName, bool includeRowKeys, Document document, string caption)
        {
            return new Reporting.ProfileDataTable(rows, tableName, includeRowKeys, document, caption);
        }

        /// <summary>
        /// Where the element stands: its location point, the middle of its location curve, or the
        /// centre of its bounding box; null when it has none of these.
        /// </summary>
        private static XYZ GetLocationPoint(Element element)
        {
            if (element.Location is LocationPoint point)
            {
                return point.Point;
            }
            if (element.Location is LocationCurve curve)
            {
                return curve.Curve.Evaluate(0.5, true);
            }
            BoundingBoxXYZ box = element.get_BoundingBox(null);
            return box == null ? null : (box.Min + box.Max) / 2;
        }

        private sealed partial class ElementRecord
        {
            /// <summary>
            /// The element whose values are collected.
            /// </summary>
            public Element Element;

            /// <summary>
            /// The values of each field (by column name) read from the element.
            /// </summary>
            public Dictionary<string, string[]> ParameterValues;

            /// <summary>
            /// The number of rows the element gives.
            /// </summary>
            public int Index;
        }

        /// <summary>
        /// The delegates of the data profile queries, created once and kept.
        /// </summary>
        private sealed class DelegateCache
        {
            public static readonly DelegateCache Instance = new DelegateCache();

            public static OnElementProcessed ElementProcessedHandler;

            public static Func<(string, string[]), bool> HasTupleValues;

            public static Func<(string, string[]), string> TupleKey;

            public static Func<(string, string[]), string[]> TupleValues;

            public static Func<KeyValuePair<string, string[]>, int> PairOrder;

            public static Func<DataProfileFieldDefinition, int> FieldOrder;

            public static Func<string, string> TrimText;

            public static Func<LinkedElementWrapper, string> ElementLabel;

            /// <summary>
            /// The callback used when none is given: every element is processed.
            /// </summary>
            internal bool MatchAllElements(int totalElements, int recordNumber, Element element, Dictionary<string, string> fieldData, HashSet<string> stopProcessingFields)
            {
                return true;
            }

            /// <summary>
            /// A field gives values only when its display values could be read.
            /// </summary>
            internal bool TupleHasValues((string, string[]) entry)
            {
                return entry.Item2 != null;
            }

            internal string TupleKeyOf((string, string[]) entry)
            {
                return entry.Item1;
            }

            internal string[] TupleValuesOf((string, string[]) entry)
            {
                return entry.Item2;
            }

            /// <summary>
            /// The number of values a field gives, which is the number of rows it needs.
            /// </summary>
            internal int PairOrderOf(KeyValuePair<string, string[]> pair)
            {
                return pair.Value.Length;
            }

            internal int FieldOrderOf(DataProfileFieldDefinition field)
            {
                return field.Order;
            }

            /// <summary>
            /// The element's unique id from a key that may combine several unique ids.
            /// </summary>
            internal string ResolveText(string key)
            {
                return key.GetUniqueId();
            }

            /// <summary>
            /// The key of an entry: its element's unique id, after the link's unique id for an
            /// element of a linked model.
            /// </summary>
            internal string ElementUniqueName(LinkedElementWrapper entry)
            {
                return entry.Link == null
                    ? entry.LinkedElement.UniqueId
                    : entry.Link.UniqueId + UniqueIdSeparator + entry.LinkedElement.UniqueId;
            }
        }
    }
}
