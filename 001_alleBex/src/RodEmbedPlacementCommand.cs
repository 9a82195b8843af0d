/*
 * Lets the user pick fabrication hangers in Revit, adjusts each hanger rod's structure extension
 * or length, and optionally places a rod embed family instance with dimensions at each rod end.
 * ExecuteCommand collects the selection and requires rod embed data in the project's hanger
 * configuration. It then shows the rod embed settings form and runs PlaceRodEmbeds inside one
 * transaction under a progress dialog. PlaceRodEmbeds first builds a table that maps each rod size
 * to embed data paired with loaded family symbols. It then walks every rod of every hanger, picks
 * an embed from the host structure's type name, and computes the extension, regenerating after
 * each change so rod end positions read afterwards are current. Finally it deletes the temporary
 * section views and can write a report of hangers that could not attach to structure.
 */
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.UI;
using alleBex.Core.Revit.UI.Forms;
using alleBex.Mechanical.Revit.HangerPlacement;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;

namespace alleBex
{
    /// <summary>
    /// Manual transaction mode matches the explicit transaction that the command opens through
    /// RevitExtensions2.Transact.
    /// </summary>
    [Transaction(TransactionMode.Manual)]
    [Regeneration(RegenerationOption.Manual)]
    internal sealed class RodEmbedPlacementCommand : ExternalCommandBase
    {
        protected override string ButtonText => HangerRodPlacementToolName();
        /// <summary>
        /// The display name points the user to the hanger configuration command, whose name is read
        /// from a new instance of that command.
        /// </summary>
        protected override string DisplayName => string.Format("Place Rod Embeds (set up in {0})", new HangerConfigurationCommand().CommandName);

        public override string HelpUrl => StringResource.ReadString(282405);

        /// <summary>
        /// The text of the command's button.
        /// </summary>
        private static string HangerRodPlacementToolName() => Properties.Resources.RodEmbedPlacementButtonText;

        public override Stream IconResource => ReflectionExtensions.OpenEmbeddedResource(Assembly.GetExecutingAssembly(), "beldaTra.Assets.AddRodToHangers_16x16.png");

        protected override Result ExecuteCommand(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            var document = commandData.Application.ActiveUIDocument.Document;
            // The filter takes no extra predicates and limits picking to the fabrication hangers
            // category.
            var categoryFilter = new CategorySelectionFilter(Array.Empty<Predicate<Element>>());
            BuiltInCategory[] categories = new BuiltInCategory[1];
            categories[0] = BuiltInCategory.OST_FabricationHangers;
            categoryFilter.FilterCategories = EnumerableExtensions.ToSet(categories);
            // Cast throws InvalidCastException if any picked element is not a FabricationPart, so
            // the category filter is what keeps this cast valid.
            var hangers = ElementPicker.PickElements(categoryFilter, commandData.Application.ActiveUIDocument, true, "Select the fabrication hangers to add rod embeds to", true)
                .Cast<FabricationPart>()
                .ToArray();
            // A null or empty selection ends the command before any configuration is read or any
            // transaction is opened.
            if (EnumerableExtensions.IsNullOrEmpty(hangers))
            {
                return Result.Cancelled;
            }

            // The hanger configuration holds every rod embed definition, so without RodEmbed data
            // no embed could ever be matched.
            var hangerConfig = RevitConfigurationExtensions.LoadConfiguration<HangerConfigurationData>(document);
            if (hangerConfig.RodEmbed == null)
            {
                Dialogs.ShowWarning("No rod embed data has been configured for this project.", "Rod Embeds");

                return Result.Cancelled;
            }

            // The settings are loaded again after the form closes with OK, so any edits made in
            // the form are what the placement uses.
            if (RevitConfigurationExtensions.ShowConfigurationForm<RodEmbedConfigurationData>(document) != System.Windows.Forms.DialogResult.OK)
                return Result.Cancelled;

            RodEmbedConfigurationData rodEmbedConfig = RevitConfigurationExtensions.LoadConfiguration<RodEmbedConfigurationData>(document);

            // The progress maximum is the hanger count. When PlaceRodEmbeds returns false the
            // dialog is cancelled, its state is then not Finished, and the command reports
            // Cancelled.
            var dialogResult = new ProgressTrackerDialog()
                .SetTitle("Insert Tools")
                .SetProgressValue(hangers.Length)
                .Run(dialog => RevitExtensions2.Transact(document, CommandName, () =>
                {
                    if (!PlaceRodEmbeds(document, hangerConfig, rodEmbedConfig, hangers, dialog))
                    {
                        dialog.Cancel();
                    }
                }));

            if (dialogResult != ProgressDialogState.Finished)
            {
                return Result.Cancelled;
            }

            return Result.Succeeded;
        }

        /// <summary>
        /// Returns false only when a computed rod length is negative beyond tolerance, and true
        /// otherwise. Exceptions from FindFamilySymbol are not caught here and propagate to the
        /// caller.
        /// </summary>
        private bool PlaceRodEmbeds(Document document, HangerConfigurationData hangerConfig, RodEmbedConfigurationData rodEmbedConfig, FabricationPart[] hangers, ProgressTrackerDialog dialog)
        {
            dialog.ReportProgress(0, "Analyzing Hangers...");
            // A rod size gets an entry only when some configured embed matches it. Pairs whose
            // symbol could not be found are dropped, so an entry can still hold an empty array.
            var symbolsBySize = new Dictionary<RodEmbedRodSize, (RodEmbedData, FamilySymbol)[]>();
            // Holds family file paths, not family names, and they are shown to the user once after
            // every rod size has been processed.
            var missingFamilyNames = new HashSet<string>();

            // Returns the loaded type whose name equals FamilyTypeName, or null. A miss records
            // the path when the file was not found and logs a warning otherwise. Any exception is
            // rethrown with the family name, type, path and the inner message.
            FamilySymbol FindFamilySymbol(RodEmbedData data)
            {
                try
                {
                    // LoadFamilyIfNeeded fills loadResult, which is read only when no matching
                    // type is found, to tell a missing file apart from a missing type.
                    var loadResult = new FamilyLoadResult();
                    ISet<ElementId> symbolIds = RevitExtensions2.LoadFamilyIfNeeded(document, data.FamilyName, data.FamilyFilePath, true, loadResult).GetFamilySymbolIds();
                    // The type name comparison is ordinal and case-sensitive, and a null element
                    // yields a null name that never matches a non-null type name.
                    FamilySymbol symbol = symbolIds
                        .Select(id => document.GetElement(id) as FamilySymbol)
                        .FirstOrDefault(familySymbol => string.Equals(familySymbol != null ? familySymbol.Name : null, data.FamilyTypeName));
                    if (symbol == null)
                    {
                        if (loadResult.FileNotFound)
                        {
                            missingFamilyNames.Add(data.FamilyFilePath);
                        }
                        else
                        {
                            Logger2.Instance.LogWarn(string.Concat(StringResource.ReadString(382080), data.FamilyName, StringResource.ReadString(105865), data.FamilyTypeName));
                        }
                    }
                    else if (!symbol.IsActive)
                    {
                        // Revit requires a family symbol to be active before NewFamilyInstance can
                        // place it.
                        symbol.Activate();
                    }

                    return symbol;
                }
                catch (Exception ex)
                {
                    throw new Exception(string.Concat(string.Format("Unable to load family '{0}' type '{1}' from '{2}'.", data.FamilyName, data.FamilyTypeName, data.FamilyFilePath), StringResource.ReadString(1973), ex.Message));
                }
            }

            (RodEmbedData, FamilySymbol) SelectRodEmbed(Element structure, RodEmbedRodSize size)
            {
                // The host's element type name is the key compared against each candidate's
                // DeckType, and a missing host uses AnyStructureType as the key. A candidate
                // matches on an equal DeckType or when either side is AnyStructureType, and
                // specific deck types sort before the wildcard. For example, a host typed "Deck A"
                // with candidates "Deck A" and the wildcard gets "Deck A". With no host, every
                // candidate matches, so a specific deck type still wins over the wildcard.
                string familyName = structure == null ? null : RevitExtensions2.GetElementType(structure).Name;
                if (familyName == null)
                {
                    familyName = RodEmbedData.AnyStructureType;
                }

                if (symbolsBySize.TryGetValue(size, out (RodEmbedData, FamilySymbol)[] candidates))
                {
                    return candidates
                        .Where(candidate => string.Equals(familyName, candidate.Item1.DeckType)
                            || EnumerableExtensions.IsOneOf(RodEmbedData.AnyStructureType, new[] { familyName, candidate.Item1.DeckType }))
                        .OrderBy(candidate => string.Equals(candidate.Item1.DeckType, RodEmbedData.AnyStructureType) ? 1 : 0)
                        .FirstOrDefault();
                }

                // Callers receive (null, null) both for an unknown size and, through
                // FirstOrDefault, when no candidate matches.
                return default;
            }

            foreach (RodEmbedRodSize rodSize in EnumHelper.GetValues<RodEmbedRodSize>())
            {
                // Only the first mapping for a size is used. With no mapping, structureName is
                // null and only entries whose Name is null match.
                string structureName = rodEmbedConfig.RodEmbedStructureInsertMappings
                    .Where(mapping => mapping.EmbedRodSize == rodSize)
                    .Select(mapping => mapping.RodEmbedDataName)
                    .FirstOrDefault();
                IEnumerable<RodEmbedData> rodEmbeds = hangerConfig.RodEmbed
                    .Where(data => string.Equals(data.Name, structureName))
                    .Where(data => data.RodSize == rodSize);
                if (rodEmbeds.Any())
                {
                    // Families are loaded here, inside the running transaction, before any hanger
                    // is touched.
                    symbolsBySize.Add(rodSize, rodEmbeds
                        .Select(data => (data, FindFamilySymbol(data)))
                        .Where(pair => pair.Item2 != null)
                        .ToArray());
                }
            }

            if (missingFamilyNames.Any())
            {
                ControlExtensions.ShowMissingFamilies(missingFamilyNames);
            }

            // These names identify dimensions from earlier runs, which are removed from each
            // hanger before new ones are created.
            HashSet<string> dimensionNames = hangerConfig.GetDimensionNames();
            List<ElementId> failedHangerIds = new List<ElementId>();
            dialog.ReportProgress(0, "Pre-Analyize Model Elements...");
            // The top and bottom section views supply the visible geometry used for dimension
            // references, and they are deleted once the loop ends.
            RevitExtensions2.TryGetSectionViews(document, out ViewSection top, out ViewSection bottom, out _, false);
            dialog.ReportProgress(0, "Reading Hangers...");
            int curMax = 0;
            // The table maps a decimal key, built from a hanger's first ancillary value, to a rod
            // size.
            Dictionary<decimal, RodEmbedRodSize> rodSizeMatchingCache = RodSizeCatalog.BuildRodSizeTable();
            foreach (FabricationPart part in hangers)
            {
                dialog.ReportProgress(curMax++);
                // noCandidates only suppresses embed placement and dimensioning, so rods are still
                // extended. When the lookup fails, rodSize keeps its default value.
                bool noCandidates = !rodSizeMatchingCache.TryGetValue(RodSizeCatalog.ToDecimalKey(RevitExtensions2.GetFirstAncillaryValue(part)), out RodEmbedRodSize rodSize)
                    || rodSize == default(RodEmbedRodSize)
                    || !symbolsBySize.TryGetValue(rodSize, out _);
                // Stale dimensions are removed from every hanger, including those skipped below
                // for having no rod info.
                GeometryDimensionHelpers.RemoveStaleDimensions(part, dimensionNames);
                FabricationRodInfo rodInfo = part.GetRodInfo();
                if (rodInfo == null)
                {
                    continue;
                }

                // In Structure mode an unattached hanger gets hosting enabled and one attach
                // attempt. On failure the hanger is logged, recorded for the report and skipped.
                // On success the regenerate makes the new host ids and rod ends readable.
                if (rodEmbedConfig.ExtendRodOption == ExtendRodOptions.Structure && !rodInfo.IsAttachedToStructure)
                {
                    rodInfo.CanRodsBeHosted = true;
                    rodInfo.AttachToStructure();
                    if (!rodInfo.IsAttachedToStructure)
                    {
                        Logger2.Instance.LogWarn(string.Format(StringResource.ReadString(282563), part.Id));
                        failedHangerIds.Add(part.Id);
                        continue;
                    }

                    document.Regenerate();
                }

                for (int rodIndex = 0; rodIndex < rodInfo.RodCount; rodIndex++)
                {
                    RodEmbedData rodEmbed = null;
                    FamilySymbol symbol = null;
                    LinkElementId hostId = null;
                    // A host id is requested only in Structure mode, so the other modes choose the
                    // embed exactly as for an unhosted rod.
                    if (rodInfo.IsAttachedToStructure && rodEmbedConfig.ExtendRodOption == ExtendRodOptions.Structure)
                    {
                        hostId = rodInfo.GetRodHostElementId(rodIndex);
                    }

                    // The three branches cover no host, a host in this document, and a host in a
                    // linked model, which is resolved through LinkInstanceId and LinkedElementId.
                    // A host outside the catalog's category filter leaves rodEmbed null.
                    if (hostId == null)
                    {
                        (rodEmbed, symbol) = SelectRodEmbed(null, rodSize);
                    }
                    else if (RevitExtensions2.IsValid(hostId.HostElementId))
                    {
                        Element structure = new FilteredElementCollector(document, new List<ElementId> { hostId.HostElementId })
                            .WherePasses(RodSizeCatalog.BuildCategoryFilter())
                            .FirstElement();
                        if (structure != null)
                        {
                            (rodEmbed, symbol) = SelectRodEmbed(structure, rodSize);
                        }
                    }
                    else
                    {
                        var linkInstance = document.GetElement(hostId.LinkInstanceId) as RevitLinkInstance;
                        Document linkDocument = linkInstance?.GetLinkDocument();
                        if (linkDocument != null)
                        {
                            Element structure = new FilteredElementCollector(linkDocument, new List<ElementId> { hostId.LinkedElementId })
                                .WherePasses(RodSizeCatalog.BuildCategoryFilter())
                                .FirstElement();
                            if (structure != null)
                            {
                                (rodEmbed, symbol) = SelectRodEmbed(structure, rodSize);
                            }
                        }
                    }

                    // The fallback has zero depth and zero rounding so the length math still runs.
                    // symbol stays null, so no instance is placed for this rod.
                    if (rodEmbed == null)
                    {
                        var defaultRodEmbed = new RodEmbedData();
                        defaultRodEmbed.EmbedDepth = 0.0;
                        defaultRodEmbed.RodLengthRounding = 0.0;
                        rodEmbed = defaultRodEmbed;
                    }

                    XYZ rodEnd = rodInfo.GetRodEndPosition(rodIndex);
                    double extension = 0.0;
                    if (rodEmbedConfig.ExtendRodOption == ExtendRodOptions.ReferencePlane)
                    {
                        var referencePlane = document.GetElement(rodEmbedConfig.SelectedReferencePlaneId) as ReferencePlane;
                        // The extension is the value GetPlaneDistance returns for the rod end
                        // projected to Z = 0, minus the rod end's Z. For example, a result of 10
                        // with a rod end at Z 8 gives an extension of 2.
                        extension = RevitExtensions2.GetPlaneDistance(referencePlane.GetPlane(), new XYZ(rodEnd.X, rodEnd.Y, 0.0)) - rodEnd.Z;
                    }
                    else if (rodEmbedConfig.ExtendRodOption == ExtendRodOptions.AdjustLength)
                    {
                        extension = rodEmbedConfig.ManualAdjustLength;
                    }

                    // The embed depth is added on top of whatever the mode produced, including
                    // Structure mode, where the base extension is 0.
                    if (rodEmbedConfig.UseEmbedDepth)
                    {
                        extension += rodEmbed.EmbedDepth;
                    }

                    double newExtension = extension;
                    double currentExtension = rodInfo.GetRodStructureExtension(rodIndex);
                    // baseLength excludes the current structure extension, so the new extension
                    // rounds the total length up to a multiple of RodLengthRounding. For example,
                    // base 9.3, extension 0.5 and rounding 0.5 give ceil(19.6) = 20, which is
                    // 10.0, so the new extension is 0.7.
                    if (rodEmbedConfig.UseRounding && !NumericExtensions.IsAlmostEqual(rodEmbed.RodLengthRounding, 0.0, null))
                    {
                        double baseLength = RevitExtensions2.GetDimensionValue(part, rodIndex) - currentExtension;
                        newExtension = Math.Ceiling((baseLength + extension) / rodEmbed.RodLengthRounding) * rodEmbed.RodLengthRounding - baseLength;
                    }

                    // A near-zero extension leaves the rod untouched and skips the regenerate.
                    if (!NumericExtensions.IsAlmostEqual(newExtension, 0.0, NumericExtensions.IsAlmostEqualToTolerance))
                    {
                        ExtendRodOptions extendOption = rodEmbedConfig.ExtendRodOption;
                        if (extendOption == ExtendRodOptions.Structure)
                        {
                            if (!NumericExtensions.IsAlmostEqual(currentExtension, 0.0, NumericExtensions.IsAlmostEqualToTolerance))
                            {
                                rodInfo.SetRodStructureExtension(rodIndex, 0.0);
                            }

                            // newExtension is the full extension rather than an increment, because
                            // baseLength was computed without currentExtension.
                            rodInfo.SetRodStructureExtension(rodIndex, newExtension);
                        }
                        else if (extendOption == ExtendRodOptions.ReferencePlane || extendOption == ExtendRodOptions.AdjustLength)
                        {
                            // In these modes the extension is added to the current rod length.
                            // Tiny negative results are clamped to zero, while a real negative
                            // stops the whole placement and the caller cancels the dialog.
                            double rodLength = rodInfo.GetRodLength(rodIndex) + newExtension;
                            if (rodLength < 0.0 && NumericExtensions.IsAlmostEqual(rodLength, 0.0, null))
                            {
                                rodLength = 0.0;
                            }

                            if (rodLength < 0.0)
                            {
                                Dialogs.ShowError("The calculated rod length is less than zero.", string.Empty);
                                return false;
                            }

                            rodInfo.CanRodsBeHosted = false;
                            rodInfo.SetRodLength(rodIndex, rodLength);
                        }

                        // After regenerating, the rod end is read again so the embed and its
                        // dimensions use the adjusted position.
                        document.Regenerate();
                        rodEnd = rodInfo.GetRodEndPosition(rodIndex);
                    }

                    if (!noCandidates && rodEmbedConfig.CreateDimensions)
                    {
                        ElementGeometry topGeometry = RevitExtensions2.GetVisibleGeometry(part, top, true);
                        ElementGeometry bottomGeometry = RevitExtensions2.GetVisibleGeometry(part, bottom, true);
                        Reference topReference = GeometryDimensionHelpers.FindNearestReference(topGeometry, rodEnd);
                        Reference bottomReference = GeometryDimensionHelpers.FindNearestReference(bottomGeometry, rodEnd);
                        // Dimensions need references in both section views. If either is missing,
                        // this rod gets neither an embed nor dimensions.
                        if (topReference != null && bottomReference != null)
                        {
                            Level level = document.GetElement(part.LevelId) as Level;
                            double elevation = 0.0;
                            XYZ insertionPoint = null;
                            // X and Y come from the nearest position on the top geometry, and Z is
                            // the extreme point's elevation made relative to the level when one
                            // exists. For example, an extreme Z of 30 on a level at elevation 10
                            // gives an offset of 20.
                            ConnectorMatch extremePoint = GeometryDimensionHelpers.SelectExtremePoint(topGeometry, rodEnd);
                            if (extremePoint != null)
                            {
                                XYZ nearestPosition = GeometryDimensionHelpers.FindNearestPosition(topGeometry, rodEnd);
                                elevation = extremePoint.ProjectCoordinate.Z;
                                double offset = elevation;
                                if (level != null)
                                {
                                    offset -= level.Elevation;
                                }

                                insertionPoint = new XYZ(nearestPosition.X, nearestPosition.Y, offset);
                            }

                            FamilyInstance rodEmbedInstance = null;
                            // A null symbol, as with the fallback embed data, or a missing extreme
                            // point means no instance is created.
                            if (insertionPoint != null && symbol != null)
                            {
                                rodEmbedInstance = document.Create.NewFamilyInstance(insertionPoint, symbol, part, level, StructuralType.NonStructural);
                            }

                            if (rodEmbedInstance != null)
                            {
                                // The document is regenerated so the new instance's geometry is
                                // available before its parameters are copied and it is
                                // dimensioned.
                                document.Regenerate();
                                FabricationExtensions.CopyParameters(rodEmbedInstance, part);
                                ConnectorMatch facePoint = GeometryDimensionHelpers.SelectExtremePoint(topGeometry, rodEnd);
                                Reference faceReference = facePoint == null ? null : facePoint.LocalPointReference;
                                if (faceReference != null)
                                {
                                    // The face dimension uses the top view and the extreme point's
                                    // elevation, while line dimensions are added in both section
                                    // views.
                                    GeometryDimensionHelpers.DimensionFaceAtOffset(rodEmbedInstance, top, elevation, faceReference);
                                }

                                GeometryDimensionHelpers.DimensionLinesOnInstance(rodEmbedInstance, bottom, bottomReference);
                                GeometryDimensionHelpers.DimensionLinesOnInstance(rodEmbedInstance, top, topReference);
                            }
                        }
                    }
                }
            }

            curMax += hangers.Length;
            dialog.ReportProgress(curMax, "Removing temporary views...");
            // The section views from the pre-analysis are temporary and are removed before
            // returning. An absent view is skipped.
            if (top != null)
            {
                document.Delete(top.Id);
            }

            if (bottom != null)
            {
                document.Delete(bottom.Id);
            }
            dialog.ReportProgress(curMax, StringResource.ReadString(48103));
            if (failedHangerIds.Any())
            {
                if (Dialogs.Confirm(string.Format("{0} hangers could not be attached to structure. Would you like to view the list?", failedHangerIds.Count), "Rod Embeds"))
                {
                    // The report is always written to the same file in the temp folder, replacing
                    // any earlier one. It holds the document title, a header and one element id
                    // per line, and is then opened through Process.Start.
                    string reportPath = Path.Combine(Path.GetTempPath(), "RodEmbedPlacementErrors.txt");
                    string[] reportLines = new string[5];
                    reportLines[0] = document.Title;
                    reportLines[1] = Environment.NewLine;
                    reportLines[2] = "Hangers not attached to structure:";
                    reportLines[3] = Environment.NewLine;
                    reportLines[4] = string.Join(Environment.NewLine, failedHangerIds);
                    File.WriteAllText(reportPath, string.Concat(reportLines));
                    Process.Start(reportPath);
                }
            }

            // Hangers that failed to attach do not change the result and appear only in the
            // optional report.
            return true;
        }
    }
}
