/*
 * Provides Document extension methods that load and activate family symbols from .rfa files, copy
 * named elements from a template document, pick the level nearest a point, and find or create a 3D
 * view. LoadFamilySymbol first calls FindFamilySymbol, then loads by category if nothing matched,
 * and activates inside LockedDocFunc. CopyElementsByName keeps elements already present and hands
 * the missing names to CopyElementsCore, which opens the template, copies matches inside
 * LockedDocAction and closes the template in a finally block. FindView3D tries open views, then
 * all views, and then calls CreateDefault3DView.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace alleBex
{
    internal static partial class RevitExtensions2
    {
        /// <summary>
        /// Returns the symbol found by exact name, or, after a category load, the first loaded
        /// symbol whose name contains symbolName. Activation is then decided by comparing the
        /// symbol's IsActive state, or the null result, with integers read from ResourceData.
        /// </summary>
        public static FamilySymbol LoadFamilySymbol(this Document doc, string symbolName, string rfaFilePath, string categoryName, IFamilyLoadOptions loadOptions = null)
        {
            var symbol = doc.FindFamilySymbol(symbolName, rfaFilePath);

            if (symbol == null)
            {
                if (categoryName != null)
                {
                    // Loading happens only when the lookup failed and a category was given; a null
                    // category leaves symbol null.
                    var fam = LoadFamilyAndSymbols(doc, rfaFilePath, categoryName, ResourceData.ReadInt32(66040) != 0, loadOptions);

                    // Loaded family can have a suffix in name: 'Valve-Angle Type 1'
                    if (fam != null)
                    {
                        // Several partial matches yield whichever comes first in
                        // GetFamilySymbolIds order.
                        symbol = ToElements(fam.GetFamilySymbolIds(), doc).Cast<FamilySymbol>().FirstOrDefault(s => s.Name.Contains(symbolName));
                    }
                }
            }

            // With no symbol, only a ResourceData flag decides; otherwise IsActive is mapped to 1
            // or 0 and compared with a stored integer.
            bool needsActivation = symbol == null
                ? ResourceData.ReadInt32(66044) != 0
                : (symbol.IsActive ? 1 : 0) == ResourceData.ReadInt32(66048);

            if (needsActivation)
            {
                // Just-loaded families will have Active property set to 'false'.
                LockedDocFunc(doc, GetTypeName(symbol), () =>
                {
                    // Runs inside the LockedDocFunc callback, which is named with
                    // GetTypeName(symbol).
                    symbol.Activate();
                    return true;
                });
            }

            return symbol;
        }

        /// <summary>
        /// Without a path it searches the symbols of every family from GetFamilies; with a path it
        /// loads that file and searches only its symbols. Returns the first exact name match, or
        /// null.
        /// </summary>
        public static FamilySymbol FindFamilySymbol(
            this Document doc,
            string symbolName,
            string rfaFilePath = null)
        {
            IEnumerable<ElementId> symbolIds;

            if (string.IsNullOrEmpty(rfaFilePath))
            {
                symbolIds = GetFamilies(doc).SelectMany(f => f.GetFamilySymbolIds());
            }
            else
            {
                var fam = LoadFamilyAndSymbols(doc, rfaFilePath, null, ResourceData.ReadInt32(66052) != 0, FamilyLoadOptionsRegistry.FamilyLoadOptions);

                if (fam == null)
                {
                    // A failed load falls back to ElementIdsHolder.ElementIds; if that is null,
                    // the method returns null below.
                    symbolIds = ElementIdsHolder.ElementIds;
                }
                else
                {
                    symbolIds = fam.GetFamilySymbolIds();
                }
            }

            if (symbolIds == null)
            {
                return null;
            }

            return ToElements(symbolIds, doc).Cast<FamilySymbol>().FirstOrDefault(fs => fs.Name == symbolName);
        }

        /// <summary>
        /// Collects existing elements with the requested names and copies the missing ones from a template file.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="doc"></param>
        /// <param name="elementNames">Names of the requested elements.</param>
        /// <param name="templatePath">Path of the file the missing elements are copied from.</param>
        /// <param name="cpOptions"></param>
        /// <returns></returns>
        public static IList<T> CopyElementsByName<T>(this Document doc, IEnumerable<string> elementNames, string templatePath, CopyPasteOptions cpOptions = null)
            where T : Element
        {
            // Duplicate names collapse into one entry, so the count check below works on distinct
            // names.
            var namesRequested = elementNames.ToHashSet();

            List<T> existingElements = new FilteredElementCollector(doc)
                .OfClass(typeof(T))
                .Cast<T>()
                .Where(e => namesRequested.Contains(e.Name))
                .ToList();

            // Equal counts return the existing list without opening the template at all.
            if (existingElements.Count == namesRequested.Count)
            {
                return existingElements;
            }

            // Only names not already present are copied, and the copies are appended after the
            // existing elements.
            var missingNames = namesRequested.Except(existingElements.Select(e => e.Name)).ToHashSet();
            existingElements.AddRange(doc.CopyElementsCore<T>(missingNames, templatePath, null, cpOptions));

            return existingElements;
        }

        /// <summary>
        /// Opens the template on every call; a cancelled operation or an ArgumentException during
        /// copying yields an empty array.
        /// </summary>
        public static T[] CopyElementsCore<T>(this Document doc, HashSet<string> elementNames, string templatePath,
            ElementFilter filter = null, CopyPasteOptions cpOptions = null) where T : Element
        {
            // If OpenDocumentFile throws, templateDoc still holds this value and the finally block
            // closes it.
            Document templateDoc = DocumentHolder.Instance;

            try
            {
                templateDoc = doc.Application.OpenDocumentFile(templatePath);

                var dataCollector = new FilteredElementCollector(templateDoc);
                // An optional filter narrows the template elements before the class and name
                // checks.
                var filteredCollector = filter == null ? dataCollector : dataCollector.WherePasses(filter);

                // Invalid objects are skipped, and only elements whose name is requested are kept.
                T[] sourceElements = filteredCollector.OfClass(typeof(T))
                    .Cast<T>()
                    .Where(e => e.IsValidObject)
                    .Where(e => elementNames.Contains(e.Name))
                    .ToArray();

                var elementIds = ToElementIds(sourceElements).ToArray();

                try
                {
                    ICollection<ElementId> copiedIds = ElementIdCollectionSlot.CachedElementIds;

                    // The lambda replaces copiedIds with the ids that CopyElements returns.
                    LockedDocAction(doc, CopyTransactionNameHolder.Get(), () =>
                        copiedIds = ElementTransformUtils.CopyElements(templateDoc, elementIds, doc, null, cpOptions));

                    // The copied ids are filtered back to type T with a requested name before
                    // returning.
                    return new FilteredElementCollector(doc, copiedIds)
                        .OfClass(typeof(T))
                        .Cast<T>()
                        .Where(e => elementNames.Contains(e.Name))
                        .ToArray();
                }
                catch (Autodesk.Revit.Exceptions.ArgumentException)
                {
                }
            }
            catch (Autodesk.Revit.Exceptions.OperationCanceledException)
            {
            }
            finally
            {
                // Whether Close saves the template depends on a ResourceData flag.
                templateDoc?.Close(ResourceData.ReadInt32(66056) != 0);
            }

            return Array.Empty<T>();
        }

        public static Level[] GetSortedLevels(this Document doc)
        {
            // Sorted by ascending elevation, which GetNearestLevel relies on when it takes the
            // last match.
            return new FilteredElementCollector(doc).OfClass(typeof(Level)).Cast<Level>().OrderBy(l => l.Elevation).ToArray();
        }

        public static (Level lvl, XYZ sp, int globalLevelIndex) GetNearestLevel(this Document doc, XYZ insPt, Level[] levels = null)
        {
            if (levels == null)
            {
                levels = GetSortedLevels(doc);
            }

            // Takes the highest level at or below insPt.Z plus one inch (1/12 foot). For example,
            // with levels at 0 and 10 and Z = 9.95, 10 <= 10.033, so the level at 10 and its array
            // index are chosen. If no level qualifies, LastOrDefault gives a default tuple with a
            // null level and index 0.
            var lvl = levels.Select((l, i) => (l, i)).DefaultIfEmpty((l: levels.FirstOrDefault(), i: levels.Any() ? ResourceData.ReadInt32(66064) : ResourceData.ReadInt32(66060))).LastOrDefault(l => l.l.Elevation <= insPt.Z + 1.0/12);

            // Only Z changes: for Z = 12 on a level at 10, sp has Z = 2. When no level matched, a
            // ResourceData double is subtracted instead.
            return (lvl.l, insPt.Subtract(WithZ(XYZ.Zero, lvl.l != null ? lvl.l.Elevation : ResourceData.ReadDouble(66068))), lvl.i);
        }

        /// <summary>
        /// Finds appropriate 3D View in a document or creates a new one.
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="viewFilter"></param>
        /// <param name="includeTemplates"></param>
        /// <returns></returns>
        public static View3D FindView3D(this Document doc, Func<View3D, bool> viewFilter = null, bool includeTemplates = false)
        {
            if (viewFilter == null)
            {
                // The default filter excludes view templates.
                viewFilter = v => !v.IsTemplate;
            }

            // When includeTemplates is false, templates are removed before viewFilter runs, so a
            // custom filter cannot bring them back.
            View3D SelectView(FilteredElementCollector collector) =>
                collector.OfClass(typeof(View3D))
                    .Cast<View3D>()
                    .Where(v => includeTemplates || !v.IsTemplate)
                    .FirstOrDefault(viewFilter);

            // Views open in the UI are checked first, so a visible view is preferred over any
            // other.
            var addedViews = new UIDocument(doc).GetOpenUIViews()
                .Select(v => v.ViewId)
                .ToHashSet();

            // An empty id set is skipped because FilteredElementCollector rejects an empty element
            // id collection.
            var firstAppropriate = addedViews.Count > 0
                ? SelectView(new FilteredElementCollector(doc, addedViews))
                : null;

            if (firstAppropriate != null) return firstAppropriate;

            firstAppropriate = SelectView(new FilteredElementCollector(doc));

            if (firstAppropriate != null) return firstAppropriate;

            // The new view takes its name from StringHolder.Text.
            return doc.CreateDefault3DView(StringHolder.Text);
        }

        public static View3D CreateDefault3DView(this Document doc, string viewName = null)
        {
            // result keeps the View3DCache.Cache value unless the lambda assigns it.
            View3D result = View3DCache.Cache;

            LockedDocAction(doc, InstanceHolder735.Get(), () =>
            {
                try
                {
                    // First throws when no 3D ViewFamilyType exists, which leads to the catch
                    // fallback.
                    var viewFamilyType = new FilteredElementCollector(doc)
                        .OfClass(typeof(ViewFamilyType))
                        .Cast<ViewFamilyType>()
                        .First(t => t.ViewFamily == ViewFamily.ThreeDimensional);

                    result = View3D.CreateIsometric(doc, viewFamilyType.Id);
                    // Without a name the document title is used. Any exception in this block, such
                    // as an invalid name, falls back to the first existing View3D, or null if
                    // there is none.
                    result.Name = viewName ?? doc.Title;
                }
                catch
                {
                    result = new FilteredElementCollector(doc).OfClass(typeof(View3D)).Cast<View3D>().FirstOrDefault();
                }
            });

            return result;
        }
    }
}
