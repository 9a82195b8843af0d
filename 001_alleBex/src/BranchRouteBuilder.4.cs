/*
 * Builds and places route layouts for a set of route traces. ApplyFilter checks the current
 * priority and may stop early. Otherwise it applies the filter, refreshes connector costs and,
 * when StaticHolder049 yields an object, runs CollectCandidates. CollectCandidates walks each
 * trace with a ConnectorRouter, tries offsets that are not in range of one already used, builds a
 * layout and passes it on in a PlacementContext. SelectCandidates and ResolveHit build a route for
 * one elevation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal sealed partial class BranchRouteBuilder
    {
        public BranchRouteBuilder ApplyFilter(Func<Element, bool> filter = null, bool force = false)
        {
            Priority priority = PriorityHolder.Invoke(this);
            bool skip;
            // The priority is offset by a stored base value, so cases 0 to 2 match the three
            // priorities from that base upward. When force is true, offsets 1 and 2 fall through
            // to the default flag.
            switch ((int)priority - ResourceData.ReadInt32(35040))
            {
                case 0:
                    skip = ResourceData.ReadInt32(35052) != 0;
                    break;
                case 1 when !force:
                    skip = ResourceData.ReadInt32(35044) != 0;
                    break;
                case 2 when !force:
                    skip = ResourceData.ReadInt32(35048) != 0;
                    break;
                default:
                    skip = ResourceData.ReadInt32(35056) != 0;
                    break;
            }
            // A nonzero flag leaves the builder unchanged and still returns it for chaining.
            if (skip)
                return this;
            StaticHolder844.Invoke(this, (Priority)ResourceData.ReadInt32(35060));
            InstanceHolder1184.Invoke(this, filter);
            RefreshConnectorCosts();
            // Collection needs this object, because CollectCandidates hands each placement to it.
            if (StaticHolder049.Invoke(this) != null)
            {
                CollectCandidates();
            }
            return this;
        }

        public IEnumerable<Element> EnumerateElements()
        {
            // IndigoGadget is invoked at once, but the nested connector and element selections run
            // only when the result is enumerated.
            return from trace in IndigoGadget.Invoke(this)
                   from route in DelegateCache.Singleton.SelectBranchConnectors(trace)
                   from segment in DelegateCache.Singleton.SelectPathConnectors2(route)
                   select DelegateCache.Singleton.GetPathElement(segment);
        }

        public IEnumerable<ElementId> GetElementIds()
        {
            return ServiceHolder06.Call(Holder154.Invoke(this));
        }

        private void CollectCandidates()
        {
            foreach (RouteTrace trace in IndigoGadget.Invoke(this))
            {
                // Each trace starts with a new RangeCheck, its own offset list and two builder
                // values reset from stored constants.
                var rangeCheck = new RangeCheck();
                SingletonHolder0438.Invoke(this, ResourceData.ReadDouble(35064));
                InstanceHolder08212.Invoke(this, ResourceData.ReadDouble(35072));
                int index = ResourceData.ReadInt32(35080);
                List<double> usedOffsets = SelfInstanceHolder99.Invoke();
                rangeCheck.Source = new ConnectorRouter(this, Estuary3.Call(trace), Holder0155.Call(trace)
                                                                                    .Select(DelegateCache.Singleton.GetConnectorInfo)
                                                                                    .ToArray());
                while (rangeCheck.Source.TryConnect())
                {
                    // An offset in range of any recorded offset is skipped.
                    if (!usedOffsets.Any(rangeCheck.IsWithinRange))
                    {
                        // The index grows for each accepted offset before any layout exists, so
                        // placement indexes can have gaps.
                        index += ResourceData.ReadInt32(35084);
                        InstanceHolder08212.Invoke(this, SelfHolder016.Call(rangeCheck.Source));
                        // With BasaltFalcon set, the trace is routed at HollowKettleHolder's value
                        // alone. Otherwise the router's candidates and its current offset go to
                        // BuildRoute.
                        RunLayout layout = BasaltFalcon.Invoke(this) ? ResolveHit(trace, HollowKettleHolder.Invoke(this)) : BuildRoute(trace, rangeCheck.Source.Candidates, SelfHolder016.Call(rangeCheck.Source));
                        if (layout != null)
                        {
                            var placement = new PlacementContext(this, trace, index, layout);
                            SelfHolder1285.Call(StaticHolder049.Invoke(this), placement);
                            SingletonHolder0438.Invoke(this, HollowKettleHolder.Invoke(this));
                            Slot017.Call(rangeCheck.Source, HollowKettleHolder.Invoke(this));
                            // Recording the offset makes later attempts in range of it be skipped.
                            InstanceHolder0019.Call(usedOffsets, SelfHolder016.Call(rangeCheck.Source));
                            // Either test ends collection for all remaining traces, while
                            // HolderValley only moves on to the next trace.
                            if (Holder445.Call(placement) || BasaltFalcon.Invoke(this))
                            {
                                return;
                            }
                            if (HolderValley.Call(placement))
                            {
                                break;
                            }
                        }
                    }
                }
            }
        }

        public RunLayout ResolveHit(RouteTrace trace, double elevation)
        {
            return BuildRoute(trace, SelectCandidates(
                trace, 
                elevation), 
                elevation);
        }

        /// <summary>
        /// The ElevationFilter scales each pair by the elevation, and only pairs that HasSecondItem
        /// accepts are kept, so the array may be empty.
        /// </summary>
        public static (BranchRoute geomObject, InsulatedSegment surface)[] SelectCandidates(RouteTrace trace, double elevation)
        {
            var elevationFilter = new ElevationFilter();
            elevationFilter.Scale = elevation;
            return Holder0155.Call(trace)
                .Select(elevationFilter.CreateScaledPair)
                .Where(DelegateCache.Singleton.HasSecondItem)
                .ToArray();
        }
    }
}
