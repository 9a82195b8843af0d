/*
 * Places sleeve families for a set of chosen elements, either one pick at a time or in a single
 * batch. ExecuteCommand collects the source elements and the target elements, shows
 * ManualSleevesDialog for parameters, loads a placement view, and then picks one of two local
 * functions. The local functions capture the command's locals: the SleeveBuilder, the selection,
 * the set of allowed ids and the intersection flag. They run inside the try block, so the view
 * provider is still alive while they work and is disposed only after placement ends.
 * GetReferencePoint turns a picked reference into a point on an element's curve.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using alleBex.Core.Revit.Sleeves;
using alleBex.Core.Revit.Sleeves.Forms;

namespace alleBex
{
    /// <summary>
    /// Command to manually place sleeves
    /// </summary>
    [Transaction(TransactionMode.Manual)]
    [Regeneration(RegenerationOption.Manual)]
    internal sealed class ManualSleevesCommand : ExternalCommandBase
    {
        private static string LastSelectedIntersectionViewName { get; set; }

        /// <inheritdoc />
        protected override string ButtonText => InstanceHolder0288.Get();

        /// <inheritdoc />
        protected override string DisplayName => DropTargetLocator.Get();

        internal static string HelpLinkUrl { get; set; }

        /// <inheritdoc />
        public override string HelpUrl => InstanceHolder10415.Get();

        /// <inheritdoc />
        public override Stream IconResource => ReflectionExtensions.OpenEmbeddedResource(IconResourceNames.Get(), StringResource.ReadString(21814));

        /// <inheritdoc />
        protected override Result ExecuteCommand(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            var sleeveService = new SleeveBuilder();
            var uiDocument = commandData.Application.ActiveUIDocument;
            var document = uiDocument.Document;
            // The result of ControlExtensions.IsCommandKeyHeld decides where the target elements
            // come from and which view provider is used further down.
            bool pickLinkedElements = ControlExtensions.IsCommandKeyHeld(uiDocument);

            // A null selection ends the command at once with a stored result code, before any
            // dialog is shown.
            Element[] selectedElements = sleeveService.SelectSleeveElements(document, ResourceData.ReadInt32(3180) != 0);
            if (selectedElements == null)
                return (Result)ResourceData.ReadInt32(3184);

            // Without linked picking the targets come from the shared static
            // ElementBufferHolder.ElementBuffer. With it, the user picks them, and the current
            // selection ids are passed in.
            Element[] targetElements = !pickLinkedElements
                ? ElementBufferHolder.ElementBuffer
                : SleeveBuilder.PickLinkedElements(document, ResourceData.ReadInt32(3188) != 0, uiDocument.Selection.GetElementIds());

            // Only the linked path checks for null here; the buffer value is passed on unchecked.
            if (pickLinkedElements && targetElements == null)
                return (Result)ResourceData.ReadInt32(3192);

            // This id set backs IsAllowedReference, so interactive picks can only land on the
            // elements selected above.
            HashSet<ElementId> elementIdSet = EnumerableExtensions.ToHashSet<ElementId>(RevitExtensions2.ToElementIds(selectedElements));

            ManualSleeveParameters sleeveParameters;
            bool useCustomParams;
            SleevesConfigurationData settings;

            // The dialog is disposed when the using block ends, so the values needed later are
            // read into locals first.
            using (var manualDialog = new ManualSleevesDialog(ResourceData.ReadInt32(3196) != 0))
            {
                ControlExtensions.InitializeForm(manualDialog, this, ResourceData.ReadInt32(3200) != 0);

                // Any dialog result other than the stored expected value cancels the command.
                if ((int)manualDialog.ShowDialog() != ResourceData.ReadInt32(3204))
                    return (Result)ResourceData.ReadInt32(3208);

                sleeveParameters = manualDialog.SleeveParameters;
                useCustomParams = manualDialog.ForceUnfilteredView;
                settings = manualDialog.Configuration;
            }

            // The view is loaded only on the non-linked path; the linked path reuses
            // LookupHolder.Lookup. The finally block disposes either one.
            ViewPlacementResult viewProvider = !pickLinkedElements
                ? ViewLoader.LoadView(document, InstanceHolder11411.Invoke(settings), useCustomParams, DriftSlot.Get(), this, IndigoAnchor.Get(), ReferenceNameProvider.Get())
                : LookupHolder.Lookup;

            bool useIntersectionMode;

            try
            {
                if (viewProvider != null)
                {
                    // A failed validation returns early, and the finally block still disposes the
                    // provider.
                    if (!BatchValidator.Invoke(viewProvider))
                        return (Result)ResourceData.ReadInt32(3212);
                }

                if (viewProvider != null && InstanceHolder0048.Invoke(viewProvider) != null)
                    Holder057.Get(InstanceHolder0048.Invoke(viewProvider));

                // This is the default mode. The choice dialog below replaces it only when the
                // selection exceeds a stored count and SentinelHolder131 accepts the parameters.
                useIntersectionMode = ResourceData.ReadInt32(3216) != 0;

                if (selectedElements.Length > ResourceData.ReadInt32(3220))
                {
                    if (SentinelHolder131.Invoke(sleeveParameters))
                    {
                        string[] options = new string[ResourceData.ReadInt32(3224)];
                        options[ResourceData.ReadInt32(3228)] = InstanceHolder03512.Get();
                        options[ResourceData.ReadInt32(3232)] = Holder424.Get();

                        // Each label maps to itself, so the returned value is the label text,
                        // which is then located in options.
                        string choice = ControlExtensions.ShowChoiceDialog<string>(
                            options.ToDictionary(option => option, option => option),
                            null,
                            SelfInstanceHolder95.Invoke(this),
                            HelpUrl,
                            CaptionHolder.Get(),
                            PromptHolder.Get(),
                            InstanceHolder03512.Get(),
                            "");

                        if (StringExtensions.IsNullOrEmpty(choice))
                            return (Result)ResourceData.ReadInt32(3236);

                        // Array.IndexOf returns -1 for a missing label, and as a uint that becomes
                        // uint.MaxValue. Such a label therefore compares above the threshold
                        // unless the threshold is also -1.
                        useIntersectionMode = (uint)Array.IndexOf(options, choice) > (uint)ResourceData.ReadInt32(3240);
                    }
                }

                // Both branches run inside the try, so they can still use viewProvider before it
                // is disposed.
                return InstanceHolder1020.Invoke(sleeveParameters) ? PlaceSleevesOnSelection() : PlaceSleevesForElements();
            }
            finally
            {
                if (viewProvider != null)
                    viewProvider.Dispose();
            }

            // Runs one pick per loop pass, each in its own transaction, until a pick fails or
            // returns null.
            Result PlaceSleevesOnSelection()
            {
                var selectionFilter = new ElementSelectionFilter();
                // Attaches IsAllowedReference to the filter so the picker rejects references
                // outside elementIdSet.
                StaticHolder082.Invoke(selectionFilter, new Func<Reference, XYZ, bool>(IsAllowedReference));

                while (true)
                {
                    if (!ElementPicker.TryPickReference(selectionFilter, uiDocument, (ObjectType)ResourceData.ReadInt32(98512), InstanceHolder021.Get(), out Reference pickedReference, ResourceData.ReadInt32(98516) != 0) || pickedReference == null)
                        break;

                    using (var transaction = new Transaction(document))
                    {
                        if (useIntersectionMode)
                        {
                            transaction.Start(StringResource.ReadString(375198));

                            var insertedSleeves = new List<FamilyInstance>();
                            // In intersection mode, every selected element gets a sleeve at the
                            // picked point projected onto its own curve. Elements without a curve
                            // give null and are skipped.
                            for (int index = ResourceData.ReadInt32(98520); index < selectedElements.Length; index += ResourceData.ReadInt32(98528))
                            {
                                Element selectedElement = selectedElements[index];
                                XYZ point = GetReferencePoint(selectedElement, pickedReference);
                                if (point != null)
                                {
                                    FamilyInstance familyInstance = sleeveService.PlaceSleeve(document, point, selectedElement.Id, sleeveParameters, ResourceData.ReadInt32(98524) != 0);
                                    if (familyInstance != null)
                                        insertedSleeves.Add(familyInstance);
                                }
                            }

                            // When nothing was placed the transaction is rolled back, so no empty
                            // change is committed, and the loop waits for the next pick.
                            if (EnumerableExtensions.IsEmpty<FamilyInstance>(insertedSleeves))
                            {
                                transaction.RollBack();
                                continue;
                            }

                            SentinelHolder122.Invoke(document);
                            // A second pass treats the sleeves just inserted as sources. It finds
                            // their segments against the target elements and places another set of
                            // sleeves in the same transaction.
                            ElementWrapper[] excludedIds = sleeveService.ConvertAndFilter(targetElements);
                            LineSegment[] sleeveNodes = insertedSleeves
                                .SelectMany(insertedSleeve => sleeveService.EnumerateSleeves(null, insertedSleeve, excludedIds, ResourceData.ReadInt32(98576) != 0))
                                .ToArray();

                            // The second pass uses parameters from SingletonHolder0253, with three
                            // stored double values applied to them by the setters below.
                            ManualSleeveParameters intersectionParameters = SingletonHolder0253.Invoke(sleeveParameters);
                            OffsetHolder.Invoke(intersectionParameters, ResourceData.ReadDouble(98532));
                            Holder1310.Invoke(intersectionParameters, ResourceData.ReadDouble(98540));
                            StaticHolder534.Invoke(intersectionParameters, ResourceData.ReadDouble(98548));

                            sleeveService.PlaceSleeves(document, sleeveNodes.ToArray(), intersectionParameters, null, ElementActionHolder.Handler);
                            transaction.Commit();
                            continue;
                        }

                        // Outside intersection mode only the picked element receives a sleeve.
                        transaction.Start(StringResource.ReadString(375251));

                        ElementId pickedId = pickedReference.ElementId;
                        XYZ pickedPoint = GetReferencePoint(document.GetElement(pickedId), pickedReference);
                        // A picked element with no location curve and no connector line yields no
                        // point, so the transaction is rolled back.
                        if (pickedPoint == null)
                        {
                            transaction.RollBack();
                            continue;
                        }

                        // The returned instance is ignored, so the transaction is committed even
                        // when no sleeve was created.
                        sleeveService.PlaceSleeve(document, pickedPoint, pickedId, sleeveParameters, ResourceData.ReadInt32(98556) != 0);
                        transaction.Commit();
                    }
                }

                // Leaving the loop is the normal end of this mode, since each pick is placed as
                // soon as it is made.
                return (Result)ResourceData.ReadInt32(98560);
            }

            bool IsAllowedReference(Reference candidate, XYZ position)
            {
                HashSet<ElementId> allowedIds = elementIdSet;
                Element candidateElement = document.GetElement(candidate);
                // A reference that resolves to no element is checked with ElementIdCache.Cache as
                // its id instead.
                ElementId candidateId = candidateElement == null ? ElementIdCache.Cache : candidateElement.Id;
                return allowedIds.Contains(candidateId);
            }

            // Places sleeves for all selected elements in one CreateSleeves call, with no
            // interactive picking.
            Result PlaceSleevesForElements()
            {
                SleeveBuilder service = sleeveService;
                ViewPlacementResult placement = viewProvider;
                // The view from the provider is used when there is one; otherwise
                // View3DCache.Cache is used.
                StaticHolder1153.Invoke(service, placement == null ? View3DCache.Cache : placement.ResolvePlacementView());

                ElementWrapper[] excludedIds = sleeveService.ConvertAndFilter(targetElements);
                // WhereNotNull drops null segments that EnumerateSleeves may yield before they
                // reach CreateSleeves.
                LineSegment[] sleeveNodes = EnumerableExtensions.WhereNotNull<LineSegment>(
                        selectedElements.SelectMany(selectedElement => sleeveService.EnumerateSleeves(null, selectedElement, excludedIds, ResourceData.ReadInt32(98580) != 0)))
                    .ToArray();

                try
                {
                    sleeveService.CreateSleeves(document, sleeveNodes, sleeveParameters, CommandName, useIntersectionMode, ResourceData.ReadInt32(98564) != 0);
                }
                catch (OperationCanceledException)
                {
                    return (Result)ResourceData.ReadInt32(98568);
                }

                // The selection is cleared only after CreateSleeves returns without cancelling.
                RevitExtensions2.ClearSelection(ColorizerSettingsKey.ActiveUiDocument.Selection);
                return (Result)ResourceData.ReadInt32(98572);
            }
        }

        /// <summary>
        /// Projects the picked point onto the element's curve
        /// </summary>
        internal static XYZ GetReferencePoint(Element element, Reference selectedReference)
        {
            var lc = element.Location as LocationCurve;

            // Elements without a location curve fall back to a line built from their connectors,
            // and a null from that gives a null point.
            Curve curve = lc != null ? lc.Curve : RevitExtensions2.GetConnectorLine(element);

            if (curve is null)
                return null;

            // Curve.Project returns the nearest point on the curve. For example, a pick at (5, 2,
            // 0) on a line from (0, 0, 0) to (10, 0, 0) gives (5, 0, 0).
            return curve.Project(selectedReference.GlobalPoint).XYZPoint;
        }
    }
}
