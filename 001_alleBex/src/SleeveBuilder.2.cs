using Talnelia.Autodesk.Revit.PublicDefinitions;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using alleBex.Core.Revit.Settings;
using alleBex.Core.Revit.Sleeves;
using System;
using System.Collections.Generic;
using System.Linq;

namespace alleBex
{
    internal sealed partial class SleeveBuilder
    {
        #region Current selection methods.

        /// <summary>
        /// Wrap the given '<see cref="Element"/>'s and keep only the wrappers that are enabled.
        /// </summary>
        /// <param name="p_Elements">The '<see cref="Element"/>'s to wrap.</param>
        /// <returns>An array of '<see cref="ElementWrapper"/>'s; null if no elements were given.</returns>
        public ElementWrapper[] ConvertAndFilter(IEnumerable<Element> p_Elements)
        {
            if (p_Elements == null)
                return null;

            // A null input gives null, while a non-empty input whose wrappers are all disabled
            // gives an empty array; callers must handle both.
            return p_Elements.Select(WrapElement).Where(DelegateCache.Instance.IsWrapperEnabled).ToArray();
        }

        /// <summary>
        /// Let the user select '<see cref="FamilyInstance"/>'s in the opened '<see cref="Document"/>'.
        /// </summary>
        /// <param name="p_Document">The opened '<see cref="Document"/>'.</param>
        /// <returns>An array of '<see cref="FamilyInstance"/>'s if the selection succeeded; otherwise, null.</returns>
        public static FamilyInstance[] GetFamilyInstances(Document p_Document)
        {
            UIDocument uiDocument = GildedDune.Get(p_Document);
            Predicate<Element>[] t_ElementsFilters = ElementPredicateArrayFactory.CreateArray(ResourceData.ReadInt32(2196));
            t_ElementsFilters[ResourceData.ReadInt32(2200)] = DelegateCache.Instance.IsPlacedFamilyInstance;

            if (!ElementPicker.TryPickElements(new ElementSelectionFilter(t_ElementsFilters), uiDocument, ResourceData.ReadInt32(2204) != 0, Canvas2.Get(), out IEnumerable<Element> t_SelectedElements, null, ResourceData.ReadInt32(2208) != 0, ResourceData.ReadInt32(2212) != 0))
            {
                return null;
            }

            // The cast relies on the selection filter admitting only placed family instances; an
            // element of any other type would make the cast throw.
            return t_SelectedElements.Cast<FamilyInstance>().ToArray();
        }

        /// <summary>
        /// Get the '<see cref="Element"/>'s that are part of the current selection for the opened '<see cref="Document"/>'.
        /// </summary>
        /// <param name="p_Document">The opened '<see cref="Document"/>'.</param>
        /// <param name="p_AllowAnyElement">A boolean value that indicates if the sleeve placement definitions are not applied to the selection.</param>
        /// <returns>An array of '<see cref="Element"/>'s if elements were selected; otherwise, null.</returns>
        public Element[] SelectSleeveElements(Document p_Document, bool p_AllowAnyElement)
        {
            UIDocument uiDocument = GildedDune.Get(p_Document);
            SleevesConfigurationData n_SleevesConfigurationData = RevitConfigurationExtensions.LoadConfiguration<SleevesConfigurationData>(p_Document);
            IEnumerable<Element> t_SelectedElements;

            while (true)
            {
                // The filter is rebuilt on each pass so that every retry starts from the selection
                // settings with no filters left over from the previous pass.
                ElementSelectionFilter t_ElementSelectionFilter = SharedHolder21.Invoke(HolderLichen.Get(), p_Document).CreateSelectionFilter((SelectionConfigurationFeatures)ResourceData.ReadInt32(2216), out Core.Revit.SelectionFilter.SelectionFilter t_SelectionFilter);
                t_ElementSelectionFilter.AddFilter(DelegateCache.Instance.IsInFamilyPanel);

                if (!p_AllowAnyElement)
                {
                    FilterChain t_FilterChain = new FilterChain();
                    t_FilterChain.ElementPredicate = DelegateCache.Instance.IsNotHidden;
                    SleevePlacementDefinition[] t_PlacementDefinitions = IvoryCairn.Invoke(n_SleevesConfigurationData);

                    // Each step wraps the filter built so far, so the final chain checks every
                    // placement definition together with the not-hidden check it started from.
                    for (int i = ResourceData.ReadInt32(2220); i < (int)SleeveDefinitionArrayCounter.CountItems(t_PlacementDefinitions); i += ResourceData.ReadInt32(2224))
                    {
                        PlacementFilterStep t_FilterStep = new PlacementFilterStep();
                        t_FilterStep.Definition = t_PlacementDefinitions[i];
                        t_FilterStep.Filter = t_FilterChain.ElementPredicate;
                        t_FilterChain.ElementPredicate = t_FilterStep.IsUnmatchedForSleeve;
                    }

                    // The chain is added only when placement definitions apply; with
                    // p_AllowAnyElement set, only the settings filter and the family-panel check
                    // limit the pick.
                    t_ElementSelectionFilter.AddFilter(t_FilterChain.MatchesFilter);
                }

                if (ElementPicker.TryPickElements(t_ElementSelectionFilter, uiDocument, ResourceData.ReadInt32(2228) != 0, Holder1003.Get(), out t_SelectedElements, null, ResourceData.ReadInt32(2232) != 0, ResourceData.ReadInt32(2236) != 0))
                {
                    break;
                }

                // A failed pick with no selected elements ends the method with null; a failed pick
                // that still returned elements shows a notice and asks the user again.
                if (t_SelectedElements == null)
                {
                    return null;
                }

                Dialogs.ShowNotice(Holder0104.Get(), StringHolder.Text);
            }

            return t_SelectedElements.ToArray();
        }

        /// <summary>
        /// Let the user pick '<see cref="Element"/>'s, also from linked documents, for the opened '<see cref="Document"/>'.
        /// </summary>
        /// <param name="p_Document">The opened '<see cref="Document"/>'.</param>
        /// <param name="p_AllowMultiple">A boolean value that indicates if more than one pick is allowed.</param>
        /// <param name="p_PreselectedElementIds">A collection of '<see cref="ElementId"/>' that indicates what '<see cref="Element"/>'s are preselected.</param>
        /// <returns>An array of '<see cref="Element"/>'s if elements were picked; otherwise, null.</returns>
        public static Element[] PickLinkedElements(Document p_Document, bool p_AllowMultiple, IEnumerable<ElementId> p_PreselectedElementIds = null)
        {
            PickState t_PickState = new PickState();
            t_PickState.Document = p_Document;
            t_PickState.UseDefinitionFilter = p_AllowMultiple;
            t_PickState.Configuration2 = RevitConfigurationExtensions.LoadConfiguration<SleevesConfigurationData>(t_PickState.Document);
            UIDocument uiDocument = GildedDune.Get(t_PickState.Document);
            t_PickState.Elements = ListFactory.Get();

            // Preselected elements go into the results before the first pick, so cancelling the
            // pick still returns them rather than null.
            if (p_PreselectedElementIds != null)
                t_PickState.FilterElements(RevitExtensions2.ToElements(p_PreselectedElementIds, t_PickState.Document));

            while (true)
            {
                Predicate<Element>[] t_ElementsFilters = ElementPredicateArrayFactory.CreateArray(ResourceData.ReadInt32(2240));
                t_ElementsFilters[ResourceData.ReadInt32(2244)] = DelegateCache.Instance.IsGeometryEnabled;
                ElementSelectionFilter t_ElementSelectionFilter = new ElementSelectionFilter(t_ElementsFilters);
                StaticHolder082.Invoke(t_ElementSelectionFilter, new Func<Reference, XYZ, bool>(DelegateCache.Instance.IsReferenceAtPoint));

                // The prompt changes with the pick state, so the user sees a different message
                // once the state counts as finished.
                IList<Reference> t_References = SelectionHelpers.PickObjects(DefaultHolder46.Invoke(uiDocument), (ObjectType)ResourceData.ReadInt32(2248), t_PickState.HasElements() ? DuskHarbor.Get() : ScrollPositionMemo.Get(), t_ElementSelectionFilter, null, ResourceData.ReadInt32(2252) != 0, ResourceData.ReadInt32(2256) != 0);

                // A cancelled pick returns what has been gathered so far; only when nothing has
                // been gathered is the selection cleared and null returned.
                if (t_References == null)
                {
                    if (t_PickState.Elements.Any())
                    {
                        break;
                    }

                    RevitExtensions2.ClearSelection(DefaultHolder46.Invoke(uiDocument));
                    return null;
                }

                // Each reference is resolved through its link to the element in the linked
                // document, then filtered by the pick state, which holds the loaded sleeve
                // configuration.
                Element[] t_SelectedElements = t_References.Select(t_PickState.GetLinkInstanceAndId).Select(DelegateCache.Instance.GetLinkedElementById).Where(t_PickState.HasMatchingDefinition).ToArray();

                // The selection is cleared only after a successful pick, so the user's highlighted
                // picks stay visible while a rejected pick is retried.
                if (t_SelectedElements.Any())
                {
                    t_PickState.FilterElements(t_SelectedElements);
                    RevitExtensions2.ClearSelection(DefaultHolder46.Invoke(uiDocument));
                    break;
                }

                // A pick whose elements were all filtered out ends the loop once the state counts
                // as finished; otherwise the user is warned and asked to pick again.
                if (t_PickState.HasElements())
                {
                    break;
                }

                Dialogs.ShowNotice(SingletonHolder012.Get(), StringHolder.Text);
            }

            // The gathered results, including any preselected elements, form the returned array.
            return Duration.Invoke(t_PickState.Elements);
        }
        #endregion

        #region Shared methods.
        /// <summary>
        /// Get two '<see cref="XYZ"/>' values, a point on the connectors' '<see cref="Line"/>' and the '<see cref="Line"/>' itself for an '<see cref="Element"/>'.
        /// </summary>
        /// <param name="p_Element">The '<see cref="Element"/>' whose connectors are used.</param>
        /// <returns>A tuple of the computed values and the generated '<see cref="Line"/>'; all null if the connectors could not be found.</returns>
        private static (XYZ v_InitialPoint, XYZ v_FinalPoint, XYZ v_LowerEndPoint, Line v_Cut) GetConnectorGeometry(Element p_Element)
        {
            // Without a connector pair there is no line to work from, so all four values come back
            // null and callers must check for that.
            if (RevitExtensions2.TryGetConnectorPair(p_Element, out Connector t_ConnectorStart, out Connector t_ConnectorEnd, ViewHolder.CurrentView))
            {
                Line line = SingletonHolder1296.CreateLine(SelfHolder422.Invoke(t_ConnectorStart), SelfHolder422.Invoke(t_ConnectorEnd));
                FamilyInstance t_FamilyInstance = FamilyInstanceCaster2.AsFamilyInstance(p_Element);
                if (t_FamilyInstance != null)
                {
                    // For sleeve family types the line is rebuilt from a point moved along the
                    // end-to-start line by the read parameter value, back to the end connector,
                    // when that value is above the threshold.
                    if (IsSleeveFamilyType(ElementTypeIdLookup.Invoke(t_FamilyInstance)))
                    {
                        double largestParameter = RevitExtensions2.GetParameterValueOrDefault<double>(p_Element, StringResource.ReadString(20696), ResourceData.ReadDouble(2264), (ParameterScope)ResourceData.ReadInt32(2272));
                        if (largestParameter > ResourceData.ReadDouble(2276))
                        {
                            line = SingletonHolder1296.CreateLine(InstanceHolder10013.Invoke(RevitExtensions2.GetNormalizedLine(SingletonHolder1296.CreateLine(SelfHolder422.Invoke(t_ConnectorEnd), SelfHolder422.Invoke(t_ConnectorStart))), largestParameter, ResourceData.ReadInt32(2284) != 0), SelfHolder422.Invoke(t_ConnectorEnd));
                        }
                    }
                }

                double num = Holder66.Get(Catalog2.Invoke(InstanceHolder05510.Invoke(line)));
                double num2 = ResourceData.ReadDouble(2288);
                double? t_Tolerance = null;
                // The tolerance starts as null and is reset before use, so the comparison below
                // uses the value the resetter sets.
                NullableDoubleResetter.ResetNullableDouble(ref t_Tolerance);

                // When the compared value matches within tolerance, the two points come from the
                // start connector's coordinate frame instead of being worked out from the line's
                // direction.
                if (NumericExtensions.IsAlmostEqual(num, num2, t_Tolerance))
                {
                    (XYZ, XYZ, XYZ, XYZ) t_Frame = RevitExtensions2.GetCoordinateFrame(t_ConnectorStart);
                    return (t_Frame.Item3, t_Frame.Item2, InstanceHolder10013.Invoke(line, ResourceData.ReadDouble(2296), ResourceData.ReadInt32(2304) != 0), line);
                }

                // The second point is the first point moved once more by the same line-derived
                // vector, so the two points are always one step of that vector apart.
                XYZ endPoint = Holder0345.Invoke(SingletonHolder0423.Get(), InstanceHolder05510.Invoke(line));
                XYZ endPoint2 = Holder0345.Invoke(endPoint, InstanceHolder05510.Invoke(line));
                return (endPoint, endPoint2, InstanceHolder10013.Invoke(line, ResourceData.ReadDouble(2308), ResourceData.ReadInt32(2316) != 0), line);
            }
            return (null, null, null, null);
        }
        #endregion
    }
}
