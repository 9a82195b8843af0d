/*
 * Creates Revit views, a sheet and a schedule for one family instance (the location) and names
 * them from that instance's parameter values. OnInitialized loads the configuration from the
 * document into Settings, and ApplyLocation stores the location and finds its scope box; both must
 * run before any override that reads Settings or Location. The overrides build a crop box from the
 * instance's bounding box, create each view, isolate the instance in it and pass it through
 * NameView, which settles name clashes using the duplicate policy from Settings. Sheet numbering
 * and sheet parameter values are each written inside their own transaction.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Autodesk.Revit.DB;

using alleBex.Core.Revit.LocationArea;
using alleBex.Core.Revit.LocationArea.Forms;
using alleBex.Core.Revit.Sheets;

using ParameterScope = Talnelia.Autodesk.Revit.PublicDefinitions.ParameterScope;

namespace alleBex
{
    internal sealed partial class LocationAreaViewCreator : AnnotationBuilderBase
    {
        /// <summary>
        /// Null until OnInitialized runs; every override and helper below reads it.
        /// </summary>
        private LocationConfigurationData Settings;
        /// <summary>
        /// Set by ApplyLocation; the crop box, level lookup, view naming and sheet numbering all
        /// read its Instance.
        /// </summary>
        private FamilyLocation Location;
        /// <summary>
        /// First element whose Name matches Location.ScopeBox, or null when none matches; passed to
        /// plan creation.
        /// </summary>
        private Element ScopeBox;


        public LocationAreaViewCreator(Autodesk.Revit.DB.Document document, string appDataRootDirectory, string appVersionName)
            : base(document, appDataRootDirectory, appVersionName) { }

        protected override bool ResolveAssignTemplate() => Settings.ViewsTemplate;


        protected override void OnInitialized()
        {
            // Settings come from configuration stored in the document itself.
            Settings = RevitConfigurationExtensions.LoadConfiguration<LocationConfigurationData>(Document);
        }

        #region Methods
        public void ApplyLocation(FamilyLocation location)
        {
            Location = location;
            // Location must be assigned first, because IsLocationScopeBox reads Location.ScopeBox.
            ScopeBox = RevitExtensions2.GetCategoryElements(Document).FirstOrDefault(IsLocationScopeBox);
        }

        public void ApplyFormData(LocationAreaData data)
        {
            // A null data object skips copying form values onto the sheet, but sheet parameters
            // are still written when a sheet exists.
            if (data != null)
            {
                data.ApplyTo(Sheet);
                LocationAreaData ldata = ObjectCloner.Clone<LocationAreaData>(data);
            }
            if (Sheet != null)
            {
                // ApplySheetParameters writes to Sheet, so it only runs when a sheet has been
                // created, and inside a named transaction.
                RevitExtensions2.Transact(Document, StringResource.ReadString(52014), ApplySheetParameters);
            }
        }

        protected override (string, string) GetTitleBlockNames()
        {
            // Sheet numbering changes the document, so it runs inside its own transaction.
            TransactionStatus result = RevitExtensions2.Transact(Document, StringResource.ReadString(52061), AssignSheetNumber);

            return (null, null);
        }

        protected override string DisplayTitle => Resources.LocationAreaTitle;

        protected override void OnBeforeCreate()
        {

        }

        protected override void ApplyViewSettings(View view)
        {

        }

        protected override void SetParameter(string name, string value)
        {

        }

        #region Helpers

        /// <summary>
        /// InStrRev returns the 1-based position of the last separator, or 0 when there is none, so
        /// subtracting 1 gives a 0-based Substring start or -1. For a last separator at 1-based
        /// position 3, index is 2, and Substring(2) starts with the separator, which Replace strips
        /// before parsing.
        /// </summary>
        private static string IncrementName(string name)
        {
            string separator = StringResource.ReadString(1387);
            int index = Microsoft.VisualBasic.Strings.InStrRev(name, separator) - 1;
            int number = 0;
            // A suffix is appended when the index equals the configured value or the text after
            // the last separator is not an integer.
            if (index == ResourceData.ReadInt32(9096) || !int.TryParse(name.Substring(index).Replace(separator, ""), out number))
            {
                return string.Concat(name, StringResource.ReadString(52104));
            }

            return StringExtensions.PadLeftWithSpaces(name);
        }

        /// <summary>
        /// Reads the target number from the location instance, names the sheet, and settles a
        /// number clash using the given policy. A missing number shows an error and cancels the
        /// operation.
        /// </summary>
        private void NumberSheet(ViewSheet sheet, FamilyLocation location, ViewNameConflictOptions conflictResolutionMethod)
        {
            string sheetNumber = Settings.GetSheetNumber(location.Instance);
            if (StringExtensions.IsNullOrEmpty(sheetNumber))
            {
                Dialogs.ShowError(string.Format(Resources.MissingParameterValueFormat, Settings.SheetsNumberingParameters), null);
                throw new OperationCanceledException();
            }
            sheet.Name = RevitExtensions2.GetParameterText(location.Instance, Settings.SheetNamingParameters, null, (ParameterScope)ResourceData.ReadInt32(9100), ResourceData.ReadInt32(9104) != 0);
            // Snapshot of all sheets keyed by number; ToDictionary throws if two sheets share a
            // number, and later renumbering is not reflected here.
            Dictionary<string, ViewSheet> sheetsByNumber = RevitExtensions2.GetViewSheets(Document).ToDictionary(s => s.SheetNumber, s => s);

            // Keeps calling IncrementName until the number is free, counting a number already held
            // by this same sheet as free.
            string GetUniqueNumber(string number)
            {
                number = IncrementName(number);
                while (sheetsByNumber.ContainsKey(number) && sheetsByNumber[number].Id != sheet.Id)
                {
                    number = IncrementName(number);
                }
                return number;
            }

            // There is no clash when the number is unused or already belongs to this sheet.
            if (!sheetsByNumber.ContainsKey(sheetNumber) || sheetsByNumber[sheetNumber].Id == sheet.Id)
            {
                sheet.SheetNumber = sheetNumber;
                return;
            }

            switch (conflictResolutionMethod)
            {
                case ViewNameConflictOptions.PromptAtEachOccurrence:
                    // The policy chosen in the dialog replaces the prompt policy and the method
                    // re-runs with it; cancelling the dialog aborts.
                    if (!NameConflictDialog.ShowConflictDialog(Resources.SheetNumberConflictCaption, string.Format(Resources.SheetNumberExistsFormat, sheetNumber), out conflictResolutionMethod))
                    {
                        throw new OperationCanceledException();
                    }
                    NumberSheet(sheet, location, conflictResolutionMethod);
                    return;
                case ViewNameConflictOptions.OverrideExisting:
                    // Replacing goes ahead without asking when no option was saved; otherwise the
                    // user must confirm or the operation is cancelled.
                    if (NameConflictDialog.HasNoSavedOption || Dialogs.ConfirmLocalized(string.Format(Resources.ReplaceSheetFormat, sheetNumber), null))
                    {
                        // Retried up to a configured count and delay. The sheet that holds the
                        // exact number is deleted so this sheet can take it.
                        RetryHelper.TryExecute(
                            () => Document.Delete(sheetsByNumber[sheetNumber].Id),
                            null, null, ResourceData.ReadInt32(9108), ResourceData.ReadInt32(9112));
                        sheet.SheetNumber = sheetNumber;
                        return;
                    }
                    throw new OperationCanceledException();
                case ViewNameConflictOptions.AddSuffixToNew:
                    sheet.SheetNumber = GetUniqueNumber(sheetNumber);
                    return;
                case ViewNameConflictOptions.RenameExistingWithSuffix:
                    // The suffixed number is computed before any sheet changes, while the snapshot
                    // still matches the document.
                    string newNumber = GetUniqueNumber(sheetNumber);
                    // A conflict was already found above, so the exact match exists.
                    ViewSheet existingSheet = sheetsByNumber[sheetNumber];
                    // The existing sheet takes a placeholder number first, so no two sheets hold
                    // the same number while this sheet takes it.
                    existingSheet.SheetNumber = StringResource.ReadString(52109);
                    sheet.SheetNumber = sheetNumber;
                    existingSheet.SheetNumber = newNumber;
                    return;
                case ViewNameConflictOptions.DoNotCreateNew:
                    throw new OperationCanceledException();
                default:
                    // Reached only for a policy value outside the handled cases.
                    throw new ArgumentOutOfRangeException(StringResource.ReadString(52170), StringResource.ReadString(52211));
            }
        }

        /// <summary>
        /// Reads the wanted name from the instance parameter named parameterName and loops while a
        /// view of type T with the current name exists. AddSuffixToNew keeps incrementing until the
        /// name is free and gives it to the new view. RenameExistingWithSuffix also increments, but
        /// the new view keeps the original name and the first clashing view gets the free suffixed
        /// name. DoNotCreateNew deletes the new view and returns the existing one in its place.
        /// </summary>
        private T NameView<T>(T view, FamilyLocation location, string parameterName, ViewNameConflictOptions conflictResolutionMethod) where T : View
        {
            string name = RevitExtensions2.GetParameterText(location.Instance, parameterName, null, (ParameterScope)ResourceData.ReadInt32(9116), ResourceData.ReadInt32(9120) != 0);
            T existingView = null;
            if (StringExtensions.IsNullOrEmpty(name))
            {
                Dialogs.ShowError(string.Format(Resources.MissingParameterValueFormat, parameterName), null);
                throw new OperationCanceledException();
            }

            bool TryFindExisting()
            {
                // Runs again on each pass, so every change to name is checked against the
                // document.
                existingView = RevitExtensions2.FindByName<T>(Document, name, null, ResourceData.ReadInt32(9268) != 0);
                return existingView != null;
            }

            string newName = name;
            string renamedName = null;
            T renamedView = null;
            while (TryFindExisting())
            {
                switch (conflictResolutionMethod)
                {
                    case ViewNameConflictOptions.PromptAtEachOccurrence:
                        if (!NameConflictDialog.ShowConflictDialog(Resources.ViewNameConflictCaption, string.Format(Resources.ViewNameExistsFormat, name), out conflictResolutionMethod))
                        {
                            throw new OperationCanceledException();
                        }
                        // The recursion rereads the parameter and starts again from the original
                        // name under the chosen policy.
                        return NameView(view, location, parameterName, conflictResolutionMethod);
                    case ViewNameConflictOptions.OverrideExisting:
                        if (!NameConflictDialog.HasNoSavedOption)
                        {
                            if (!Dialogs.ConfirmLocalized(Resources.ReplaceViewMessage, null))
                            {
                                throw new OperationCanceledException();
                            }
                        }
                        // After deleting, the loop looks again, so a second view with the same
                        // name is handled as well.
                        Document.Delete(existingView.Id);
                        newName = name;
                        break;
                    case ViewNameConflictOptions.AddSuffixToNew:
                        name = IncrementName(name);
                        newName = name;
                        break;
                    case ViewNameConflictOptions.RenameExistingWithSuffix:
                        name = IncrementName(name);
                        if (renamedView == null)
                        {
                            // Only the first clashing view is kept, since it is the one holding
                            // the original name that the new view takes.
                            renamedView = existingView;
                        }
                        renamedName = name;
                        break;
                    case ViewNameConflictOptions.DoNotCreateNew:
                        Document.Delete(view.Id);
                        return existingView;
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }
            if (renamedName != null)
            {
                // The existing view is renamed before the new view is named, which frees the
                // original name first.
                renamedView.Name = renamedName;
            }
            view.Name = newName;
            return view;
        }

        protected override BoundingBoxXYZ CreateCropBox()
        {
            // Bounding box of the location instance as seen in the default 3D view.
            BoundingBoxXYZ boundingBoxXYZ = Location.Instance.get_BoundingBox(GetDefault3DView(Document));
            BoundingBoxXYZ boundingBoxXYZ2 = new BoundingBoxXYZ();
            // Max and Min are mapped through the box's Transform into model coordinates; the new
            // box keeps the default identity transform.
            boundingBoxXYZ2.Max = boundingBoxXYZ.Transform.OfPoint(boundingBoxXYZ.Max);
            boundingBoxXYZ2.Min = boundingBoxXYZ.Transform.OfPoint(boundingBoxXYZ.Min);
            return boundingBoxXYZ2;
        }

        /// <summary>
        /// Tries several ElementId lookups in an order set by resource data and returns the first
        /// valid id, or null when none is valid.
        /// </summary>
        protected override ElementId CreateTitleBlockId()
        {
            Level[] levels = null;

            Level[] GetLevels()
            {
                if (levels == null)
                {
                    // Levels are collected once and reused by later lookups within the same call.
                    levels = new FilteredElementCollector(Document).OfClass(typeof(Level)).Cast<Level>().ToArray();
                }
                return levels;
            }

            ElementId GetScopeBoxId()
            {
                // Returns the instance's LevelId.
                return Location.Instance.LevelId;
            }

            ElementId GetNearestLevelId()
            {
                Element[] locatedElements = Location.GetLocatedElements(GetDefault3DView(Document), ResourceData.ReadInt32(99920) != 0, null);
                // Takes the level of the first located element whose level passes
                // IsSelectableLevel.
                Level level = locatedElements.Select(e => RevitExtensions2.GetLevel(e)).FirstOrDefault(IsSelectableLevel);
                if (level == null)
                {
                    return null;
                }
                return level.Id;
            }

            ElementId GetFirstLevelId()
            {
                Level level = GetLevels().FirstOrDefault();
                if (level == null)
                {
                    return null;
                }
                return level.Id;
            }

            Func<ElementId>[] lookups = new Func<ElementId>[ResourceData.ReadInt32(9124)];
            lookups[ResourceData.ReadInt32(9128)] = GetScopeBoxId;
            lookups[ResourceData.ReadInt32(9132)] = GetNearestLevelId;
            lookups[ResourceData.ReadInt32(9136)] = GetFirstLevelId;
            // The start index and step also come from resource data, so which lookups run depends
            // on those values.
            for (int i = ResourceData.ReadInt32(9140); i < lookups.Length; i += ResourceData.ReadInt32(9144))
            {
                ElementId id = lookups[i]();
                if (RevitExtensions2.IsValid(id))
                {
                    return id;
                }
            }
            return null;
        }

        /// <summary>
        /// Maps an item key to the configured view family type. An unknown key throws, and a type
        /// missing from the document gives InvalidElementId rather than null.
        /// </summary>
        protected override ElementId FindTypeId(string itemKey)
        {
            ElementType elementType;
            if (string.Equals(itemKey, StringResource.ReadString(48874)))
            {
                elementType = Settings.Get3DViewFamilyType(Document);
            }
            else if (string.Equals(itemKey, StringResource.ReadString(48402)))
            {
                elementType = Settings.GetPlanViewFamilyType(Document);
            }
            else if (string.Equals(itemKey, StringResource.ReadString(48950)))
            {
                elementType = Settings.GetSectionViewFamilyType(Document);
            }
            else if (string.Equals(itemKey, StringResource.ReadString(48975)))
            {
                elementType = Settings.GetElevationViewFamilyType(Document);
            }
            else
            {
                throw new ArgumentOutOfRangeException();
            }
            ElementId id;
            if (elementType == null)
            {
                id = ElementId.InvalidElementId;
            }
            else
            {
                id = elementType.Id;
            }
            return id;
        }

        protected override bool HasParameter(string str)
        {
            string arg = str;
            string[] strings = new string[ResourceData.ReadInt32(9148)];
            strings[ResourceData.ReadInt32(9152)] = StringResource.ReadString(48874);
            strings[ResourceData.ReadInt32(9156)] = StringResource.ReadString(48402);
            strings[ResourceData.ReadInt32(9160)] = StringResource.ReadString(48975);
            // True only for three of the four keys FindTypeId accepts, namely those of its 3D,
            // plan and elevation branches.
            return EnumerableExtensions.IsAnyOf<string>(arg, strings);
        }

        protected override View3DCreator CreateViewTemplate(AnnotationRecord record)
        {
            return new View3DCreator();
        }

        protected override View3D Create3DView(View3DCreator creator)
        {
            creator.ViewTemplateName = Settings.View3DTemplateName;
            // The composed string is a parameter name whose value on the instance becomes the view
            // name; clashes follow ViewNamingDuplicate.
            return NameView<View3D>(creator.Create3DView(Document, CropBox, new OrientationDirection?(Settings.ViewOrientation)), Location, string.Concat(Settings.ViewNamingParameters, creator.ViewLabel), Settings.ViewNamingDuplicate);
        }

        protected override PlanSpec CreatePlanSpec(AnnotationRecord record)
        {
            return new PlanSpec();
        }

        protected override ViewPlan CreatePlan(PlanSpec spec)
        {
            spec.ViewTemplateName = Settings.PlanViewTemplateName;
            // X and Y are the cut-plane and view-depth offsets, each divided by a configured
            // factor, and Z is a configured value.
            XYZ viewOrigin = new XYZ(Settings.CutPlaneOffset / ResourceData.ReadDouble(9164), Settings.ViewDepthOffset / ResourceData.ReadDouble(9172), ResourceData.ReadDouble(9180));
            ViewPlan viewPlan = spec.CreatePlan(Document, CropBox, TitleBlockId, viewOrigin, ScopeBox, Settings.PlanViewRange);
            ViewPlan viewPlan2 = viewPlan;
            ElementId[] cropIDs = new ElementId[ResourceData.ReadInt32(9188)];
            cropIDs[ResourceData.ReadInt32(9192)] = Location.Instance.Id;
            // Temporary isolation shows only the location instance in the new plan.
            viewPlan2.IsolateElementsTemporary(cropIDs);
            // The parameter name is the naming parameters, a separator string and the plan label.
            return NameView<ViewPlan>(viewPlan, Location, string.Concat(Settings.ViewNamingParameters, StringResource.ReadString(1970), spec.ViewLabel), Settings.ViewNamingDuplicate);
        }

        protected override SectionCreator CreateSectionSpec(AnnotationRecord record)
        {
            return new SectionCreator();
        }

        protected override ViewSection CreateSection(SectionCreator creator)
        {
            ViewSection viewSection = creator.CreateSection(Document, CropBox);
            ViewSection viewSection2 = viewSection;
            ElementId[] cropIDs = new ElementId[ResourceData.ReadInt32(9196)];
            cropIDs[ResourceData.ReadInt32(9200)] = Location.Instance.Id;
            viewSection2.IsolateElementsTemporary(cropIDs);
            // The parameter name is built from five parts: prefix, a resource string, naming
            // parameters, separator string and direction label, in slots set by resource data.
            string[] strings = new string[ResourceData.ReadInt32(9204)];
            strings[ResourceData.ReadInt32(9208)] = Resources.SectionNamePrefix;
            strings[ResourceData.ReadInt32(9212)] = StringResource.ReadString(1962);
            strings[ResourceData.ReadInt32(9216)] = Settings.ViewNamingParameters;
            strings[ResourceData.ReadInt32(9220)] = StringResource.ReadString(1970);
            strings[ResourceData.ReadInt32(9224)] = creator.DirectionLabel;
            return NameView<ViewSection>(viewSection, Location, string.Concat(strings), Settings.ViewNamingDuplicate);
        }

        protected override OffsetSectionCreator CreateElevationSpec(AnnotationRecord record)
        {
            return new OffsetSectionCreator();
        }

        protected override ViewSection CreateElevation(OffsetSectionCreator creator, IEnumerable<ViewPlan> plans, ElevationMarker marker)
        {
            // The elevation is created on the first plan, so plans must not be empty; First throws
            // otherwise.
            ViewSection viewSection = marker.CreateElevation(Document, plans.First().Id, creator.SectionOffset);
            ViewSection viewSection2 = viewSection;
            ElementId[] cropIDs = new ElementId[ResourceData.ReadInt32(9228)];
            cropIDs[ResourceData.ReadInt32(9232)] = Location.Instance.Id;
            viewSection2.IsolateElementsTemporary(cropIDs);
            string[] strings = new string[ResourceData.ReadInt32(9236)];
            strings[ResourceData.ReadInt32(9240)] = Resources.ElevationNamePrefix;
            strings[ResourceData.ReadInt32(9244)] = StringResource.ReadString(1962);
            strings[ResourceData.ReadInt32(9248)] = Settings.ViewNamingParameters;
            strings[ResourceData.ReadInt32(9252)] = StringResource.ReadString(1970);
            strings[ResourceData.ReadInt32(9256)] = creator.DirectionLabel;
            return NameView<ViewSection>(viewSection, Location, string.Concat(strings), Settings.ViewNamingDuplicate);
        }

        protected override ScheduleCreatorBase BuildRecord(AnnotationRecord record)
        {
            // The schedule creator is built only from Settings: filter parameters, apply
            // parameters and filter type.
            return new FilteredScheduleCreator(Settings.ScheduleFilterParameters, Settings.ScheduleApplyParameters, Settings.ScheduleFilterType);
        }

        protected override ViewSchedule CreateSchedule(ScheduleCreatorBase creator)
        {
            ViewSchedule viewSchedule = creator.CreateSchedule(Document, Location.Instance);
            // The cast relies on BuildRecord returning a FilteredScheduleCreator; duplicate names
            // follow SchedulesDuplicate rather than the view policy.
            return NameView<ViewSchedule>(viewSchedule, Location, string.Concat(((FilteredScheduleCreator)creator).ViewLabel, StringResource.ReadString(1970), Settings.SchedulesNamingParameters), Settings.SchedulesDuplicate);
        }

        private bool IsLocationScopeBox(Element element)
        {
            // string.Equals is ordinal and case-sensitive, so the scope box name must match
            // exactly.
            return string.Equals(element.Name, Location.ScopeBox);
        }

        private void ApplySheetParameters()
        {
            // The status label is copied only when status use is on and a status parameter name is
            // configured.
            if (Settings.UseStatus)
            {
                if (!StringExtensions.IsNullOrEmpty(Settings.StatusParameters))
                {
                    Location.Label = Settings.StatusParameters;
                }
            }
            // Copies the location's comments into a sheet parameter named by a resource string.
            RevitExtensions2.SetParameterValue(Sheet, StringResource.ReadString(51492), Location.Comments, ResourceData.ReadInt32(9260) != 0, (ParameterScope)ResourceData.ReadInt32(9264));
        }

        private void AssignSheetNumber()
        {
            // Uses the sheet-numbering duplicate policy from Settings; runs inside the transaction
            // opened by GetTitleBlockNames.
            NumberSheet(Sheet, Location, Settings.SheetsNumberingDuplicate);
        }

        #endregion
        #endregion
    }
}
