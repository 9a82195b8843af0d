/*
 * Enumerates LineSegment results for one host element, each one a span across that element.
 * GetEnumerator copies the configuration, source element, optional face array and opening-check
 * flag into an iterator, and MoveNext then runs as a resumable state machine over those fields.
 * When openings are checked, a host family instance whose type passes IsSleeveFamilyType yields
 * one segment for itself. Otherwise each target face with a usable placement definition is tested
 * against a collector built from the host, and a segment spanning two of its recorded intersection
 * points is yielded for that face. The structs at the end hold segments, box-out groups, clusters
 * and a host instance.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Autodesk.Revit.DB;
using alleBex.Core.Revit.Sleeves;

namespace alleBex
{
    internal sealed partial class SleeveBuilder
    {
        private sealed partial class SleeveIterator : IEnumerable<LineSegment>, IEnumerable, IEnumerator<LineSegment>, IDisposable, IEnumerator
        {
            /// <summary>
            /// Each call either returns at once, yields a segment through current, or resumes the
            /// face scan, as the state field selects; context, collector, facePlanePairs,
            /// facesToScan and faceIndex keep their values between calls so that a resumed call
            /// continues from the last yield.
            /// </summary>
            bool IEnumerator.MoveNext()
            {
                bool resumeScan = false;
                switch (state)
                {
                    case 0:
                        // The context is built from the fields that GetEnumerator filled in before
                        // the first call.
                        state = ResourceData.ReadInt32(98324);
                        context = new SleeveContext();
                        context.HostElement = currentElement;
                        context.Owner = owner;
                        context.Configuration = configData;
                        if (checkOpenings)
                        {
                            // Hosts that are not family instances, or whose type
                            // IsSleeveFamilyType rejects, return here with the flag read below and
                            // never reach the face scan.
                            FamilyInstance instance = FamilyInstanceCaster2.AsFamilyInstance(context.HostElement);
                            if (instance == null || !IsSleeveFamilyType(ElementTypeIdLookup.Invoke(instance)))
                            {
                                return ResourceData.ReadInt32(98328) != 0;
                            }
                            // This segment carries only the instance and the face from
                            // SharedHolder1062.Create; no points, faces or distance are set on it.
                            LineSegment existing = new LineSegment();
                            Holder0276.Invoke(existing, instance);
                            FaceSetter.Invoke(existing, SharedHolder1062.Create());
                            current = existing;
                            state = ResourceData.ReadInt32(98332);
                            return ResourceData.ReadInt32(98336) != 0;
                        }
                        break;
                    case 1:
                        state = ResourceData.ReadInt32(98340);
                        return false;
                    case 2:
                        state = ResourceData.ReadInt32(98388);
                        // The yield at the end of the loop body returns before the for loop's
                        // increment runs, so a resumed call must advance faceIndex here and skip
                        // the setup block; otherwise the same face would be yielded again.
                        faceIndex += ResourceData.ReadInt32(98392);
                        resumeScan = true;
                        break;
                    default:
                        return ResourceData.ReadInt32(98320) != 0;
                }

                if (!resumeScan)
                {
                    // Setup runs once per enumeration, and the single collector made here is
                    // stored in every segment yielded afterwards; each planar face is intersected
                    // with its geometry.
                    collector = new OpaqueCollection(context.HostElement);
                    facePlanePairs = PairListFactory.Create();
                    // A face array passed in through Faces is used as it is; target faces are read
                    // from the context only when none was given.
                    if (faceArray == null)
                    {
                        faceArray = context.GetTargetFaces().ToArray();
                    }
                    facesToScan = faceArray;
                    faceIndex = ResourceData.ReadInt32(98344);
                }

                for (; faceIndex < (int)ItemGroupArrayHelper.GetLength(facesToScan); faceIndex += ResourceData.ReadInt32(98392))
                {
                    FaceSearchState search = new FaceSearchState();
                    search.Provider = context;
                    search.Candidate = facesToScan[faceIndex];

                    SleevesConfigurationData searchConfiguration = search.Provider.Configuration;
                    SleevePlacementDefinition definition;
                    // Without configuration the cached definition is used and no face is skipped
                    // for lack of a match; with configuration the first definition that
                    // search.MatchesPlacement accepts is taken, and a face that has none is
                    // skipped.
                    if (searchConfiguration == null)
                    {
                        definition = SleevePlacementCache.Cache;
                    }
                    else
                    {
                        definition = ((IEnumerable<SleevePlacementDefinition>)IvoryCairn.Create(searchConfiguration))
                            .FirstOrDefault(search.MatchesPlacement);
                    }
                    if (search.Provider.Configuration != null && definition == null)
                    {
                        continue;
                    }

                    // One pairs list is reused for every face, so it must be emptied before the
                    // current face's points are gathered.
                    ListClearer.Invoke(facePlanePairs);
                    PlanarFace[] planarFaces = Holder455.Invoke(search.Candidate);
                    for (int i = ResourceData.ReadInt32(98348); i < (int)PlanarFaceArrayLength.GetLength(planarFaces); i += ResourceData.ReadInt32(98356))
                    {
                        PlanarFace planarFace = planarFaces[i];
                        // A planar face is recorded only when the comparison equals the value read
                        // here and the intersection is not null; it is stored together with the
                        // point StaticHolder182 derives from that intersection.
                        var (comparison, intersection) = RevitExtensions2.IntersectFirst(planarFace, Holder0718.Invoke(collector));
                        if ((int)comparison == ResourceData.ReadInt32(98352) && intersection != null)
                        {
                            InstanceHolder384.Invoke(facePlanePairs, new ValueTuple<PlanarFace, XYZ>(planarFace, StaticHolder182.Invoke(intersection)));
                        }
                    }

                    // Faces with fewer recorded pairs than the value read here get no segment.
                    if (SingletonHolder1107.Invoke(facePlanePairs) < ResourceData.ReadInt32(98360))
                    {
                        continue;
                    }

                    LineSegment segment = new LineSegment();
                    DefinitionSetter.Invoke(segment, definition);
                    CollectorSetter.Invoke(segment, collector);
                    FaceSetter.Invoke(segment, search.Candidate);

                    ValueTuple<PlanarFace, XYZ>[] startPairs = PairArrayConverter.Invoke(facePlanePairs);
                    // Every ordered pair of recorded points is tried, including an entry against
                    // itself; a pair is written into the segment when its distance is not below
                    // the value Island2 reads from the segment, and each later pair that passes
                    // overwrites the one before it.
                    for (int i = ResourceData.ReadInt32(98364); i < (int)ValueTupleArrayLength.GetLength(startPairs); i += ResourceData.ReadInt32(98376))
                    {
                        var (startFace, startPoint) = startPairs[i];
                        ValueTuple<PlanarFace, XYZ>[] endPairs = PairArrayConverter.Invoke(facePlanePairs);
                        int j = ResourceData.ReadInt32(98368);
                        while (j < (int)ValueTupleArrayLength.GetLength(endPairs))
                        {
                            var (endFace, endPoint) = endPairs[j];
                            double distance = InstanceHolder10214.Invoke(startPoint, endPoint);
                            if (!(distance < Island2.Invoke(segment)))
                            {
                                SelfHolder027.Invoke(segment, startPoint);
                                Holder0386.Invoke(segment, endPoint);
                                InstanceHolder07511.Invoke(segment, startFace);
                                InstanceHolder12413.Invoke(segment, endFace);
                                SingletonHolder11412.Invoke(segment, distance);
                            }
                            j += ResourceData.ReadInt32(98372);
                        }
                    }

                    // After the pair search, a value combined from two reads of the segment is
                    // stored, and the host's family instance is attached before the segment is
                    // yielded.
                    SingletonHolder79.Invoke(segment, InstanceHolder0392.Invoke(SingletonHolder03710.Invoke(InstanceHolder1259.Invoke(segment), Maple2.Invoke(segment))));
                    Holder0276.Invoke(segment, FamilyInstanceCaster2.AsFamilyInstance(search.Provider.HostElement));
                    current = segment;
                    state = ResourceData.ReadInt32(98380);
                    return ResourceData.ReadInt32(98384) != 0;
                }

                // Once the last face is done, facesToScan is pointed at
                // ItemGroupRegistry.ItemGroups and the flag read here is returned.
                facesToScan = ItemGroupRegistry.ItemGroups;
                return ResourceData.ReadInt32(98396) != 0;
            }

            LineSegment IEnumerator<LineSegment>.Current
            {
                [DebuggerHidden]
                get
                {
                    return current;
                }
            }

            [DebuggerHidden]
            void IEnumerator.Reset()
            {
                // Reset is not supported and always throws the object Slot1182.Create returns.
                throw Slot1182.Create();
            }

            object IEnumerator.Current
            {
                [DebuggerHidden]
                get
                {
                    return current;
                }
            }

            [DebuggerHidden]
            IEnumerator<LineSegment> IEnumerable<LineSegment>.GetEnumerator()
            {
                SleeveIterator iterator;
                // The same object is returned only when its state matches the value read here and
                // the value from Document2.Create equals initialThreadId; in every other case a
                // new iterator that shares only the owner is made, so two enumerations never share
                // scan state.
                if (state == ResourceData.ReadInt32(98400) && initialThreadId == Document2.Create())
                {
                    state = ResourceData.ReadInt32(98404);
                    iterator = this;
                }
                else
                {
                    iterator = new SleeveIterator(ResourceData.ReadInt32(98408));
                    iterator.owner = owner;
                }
                // The inputs are taken from this instance's properties on each call, so a new
                // iterator starts with the same configuration, element, faces and opening flag.
                iterator.configData = Configuration;
                iterator.currentElement = SourceElement;
                iterator.faceArray = Faces;
                iterator.checkOpenings = CheckOpenings;
                return iterator;
            }

            [DebuggerHidden]
            IEnumerator IEnumerable.GetEnumerator()
            {
                // The non-generic enumerator is the same object the generic GetEnumerator returns.
                return ((IEnumerable<LineSegment>)this).GetEnumerator();
            }
        }

        /// <summary>
        /// Holds a single segment.
        /// </summary>
        private struct ResultInfo
        {
            public LineSegment Solid;
        }

        /// <summary>
        /// Pairs a box-out placement definition with the opening segments that belong to it.
        /// </summary>
        private struct BoxOutGroup
        {
            public BoxOutPlacementDefinition BoxOut;
            public List<LineSegment> OpeningSolids;
        }

        /// <summary>
        /// Holds the list of segments in one cluster.
        /// </summary>
        private struct SleeveCluster
        {
            public List<LineSegment> SolidList;
        }

        /// <summary>
        /// Holds the family instance a binding refers to.
        /// </summary>
        private struct BindingContext
        {
            public FamilyInstance Host;
        }
    }
}
