/*
 * Works out the reference point or direction used to place a dimension against the elements passed
 * in, including runs of parallel MEP parts kept as ElementBand arrays. FindReferencePoint is the
 * entry point. It filters the incoming element pairs through AcceptsElement and asks GetGridPoint
 * for an anchor. If no element passes the filter, it uses the elements behind the supplied
 * references instead. When an anchor is found, it records a click point and narrows the out array
 * to matching elements; otherwise ResolveSnapPoint builds a direction from the parallel parts, the
 * view axes or the user's references, or gives null.
 */
#region Using Directives
using System;
using System.Collections.Generic;
using System.Linq;

using Autodesk.Revit.DB;
#endregion

namespace alleBex
{
    /// <summary>
    /// The fields start as empty arrays and a null point, so reading either array before assignment
    /// yields zero length rather than null.
    /// </summary>
    internal sealed class ParallelMepPicker : DimensionReferenceFinder
    {
        private XYZ clickedPoint;

        private ElementBand[] parallelMepParts = Array.Empty<ElementBand>();

        private Reference[] userSelectedReferences = Array.Empty<Reference>();

        public ParallelMepPicker(View view)
            : base(view)
        {
        }

        /// <summary>
        /// The setter stores the array it is given. A caller that later changes that array changes
        /// what this picker sees.
        /// </summary>
        public ElementBand[] ParallelMEPParts
        {
            get { return parallelMepParts; }

            set { parallelMepParts = value; }
        }

        public Reference[] UserSelectedReferences
        {
            get { return userSelectedReferences; }

            set { userSelectedReferences = value; }
        }

        public XYZ ClickedPoint
        {
            get { return clickedPoint; }

            set { clickedPoint = value; }
        }

        /// <summary>
        /// The conditional operator binds looser than ||, so the whole OR chain is the condition.
        /// Elements for which any caster returns non-null get one stored flag, and all other
        /// elements get the other. Short-circuiting means later casters are not called once one
        /// matches.
        /// </summary>
        protected override bool AcceptsElement(Element element)
        {
            return GridCaster.AsGrid(element) != null
                || LevelCaster.AsLevel(element) != null
                || DetailLineCaster.TryCast(element) != null
                || FloorCaster.As(element) != null
                || WallCasts.AsWall(element) != null
                ? ResourceData.ReadInt32(31792) != 0
                : ResourceData.ReadInt32(31796) != 0;
        }

        /// <summary>
        /// Returns the grid anchor when one is found, otherwise a normalized direction from
        /// ResolveSnapPoint, or null when neither yields a point.
        /// </summary>
        public override XYZ FindReferencePoint(
            IEnumerable<(Element, RevitLinkInstance)> elementsList,
            IEnumerable<Reference> referenceArray,
            out (Element, RevitLinkInstance)[] otherSameElements
        )
        {
            // The list is materialised once because it is enumerated again by MatchesSelected and
            // ResolveSnapPoint.
            var linkedPairs = elementsList.ToList();
            // The out value must be assigned before any return. It starts as every pair and is
            // replaced only on the anchor path.
            otherSameElements = Holder0543.ToArray(linkedPairs);

            XYZ resultPoint;
            var candidateElements = linkedPairs
                .Select(pair => pair.Item1)
                .Where(AcceptsElement)
                .ToArray();

            if (candidateElements.Any())
            {
                resultPoint = GetGridPoint(candidateElements);
            }
            else
            {
                // This runs only when no element was accepted, so the anchor then comes from the
                // elements resolved from the references.
                var referencedElements = referenceArray
                    .Select(ReferenceToElement)
                    .ToArray();

                resultPoint = GetGridPoint(referencedElements);
            }

            if (resultPoint != null)
            {
                StaticHolder83.SetClickedPoint(this, GetClickPoint());
                // This must run before MatchesSelected. That lambda captures candidateElements and
                // compares against the filtered array, not the original one.
                candidateElements = candidateElements
                    .Where(IsNearSelection)
                    .ToArray();

                otherSameElements = linkedPairs
                    .Where(MatchesSelected)
                    .ToArray();

                return resultPoint;
            }

            var clickPoint = GetClickPoint();
            // When the view type equals the stored value, the fallback is the view's right
            // direction minus its up direction, scaled by a stored factor. Otherwise it is the
            // click point minus the weighted geometry centre.
            var fallbackPoint = (
                (int)SelfInstanceHolder84.GetViewType(Holder695.GetView(this))
                == ResourceData.ReadInt32(31800)
                    ? SlotHolder1092.Multiply(
                        InstanceHolder1104.Subtract(
                            StaticHolder392.GetRightDirection(Holder695.GetView(this)),
                            BoxMinFactory.GetUpDirection(Holder695.GetView(this))
                        ),
                        ResourceData.ReadDouble(31804)
                    )
                    : InstanceHolder1104.Subtract(
                        clickPoint,
                        SingletonHolder0223.GetGeometryWeightedCenter(this)
                    )
            );

            var snapPoint = ResolveSnapPoint();
            // On a null snap point the method returns before recording the click point.
            if (snapPoint == null)
            {
                return null;
            }

            StaticHolder83.SetClickedPoint(this, clickPoint);
            return SelfHolder003.Normalize(snapPoint);

            // Only the element half of the resolved element-and-document pair is kept.
            Element ReferenceToElement(Reference reference)
            {
                return ReferenceSelector.ResolveElementAndDocument(
                    reference,
                    SingletonHolder152.GetDocument(this)
                ).Item1;
            }

            // The element is kept when its point lies within a stored tolerance of the anchor.
            // Elements with no point are settled by a stored flag.
            bool IsNearSelection(Element element)
            {
                var point = GetReferencePoint(element);
                if (point != null)
                {
                    return RevitExtensions2.AreClose(
                        point,
                        resultPoint,
                        ResourceData.ReadDouble(103664)
                    );
                }

                return ResourceData.ReadInt32(103672) != 0;
            }

            // An accepted element survives only if its id equals the id of some remaining
            // candidate. For example, with candidates 5 and 9 left, an accepted element with id 7
            // is dropped. Elements that are not accepted are settled by a stored flag.
            bool MatchesSelected((Element element, RevitLinkInstance revitLink) pair)
            {
                if (AcceptsElement(pair.Item1))
                {
                    return candidateElements.Any(candidate =>
                        SingletonHolder04311.AreEqual(
                            SingletonHolder1314.GetId(candidate),
                            SingletonHolder1314.GetId(pair.Item1)
                        )
                    );
                }

                return ResourceData.ReadInt32(103676) != 0;
            }

            // Tries, in order: parallel parts, then face normals of the user's references, then
            // closest edge points. Each non-null result is normalized against fallbackPoint.
            XYZ ResolveSnapPoint()
            {
                XYZ point;
                if (EnumerableExtensions.IsNullOrEmpty(InstanceHolder0118.GetParallelMEPParts(this)))
                {
                    // With no parallel parts, the point comes from all incoming elements together.
                    point = GetReferencePoint(linkedPairs.Select(pair => pair.Item1));
                }
                else
                {
                    point = Holder0518.GetStartOrigin(
                        InstanceHolder0118.GetParallelMEPParts(this).First()
                    );

                    // If the first part's start origin is parallel to the view direction within
                    // tolerance, the method returns at once and chain building is skipped.
                    if (
                        RevitExtensions2.IsParallelWithin(
                            point,
                            PartGeometry.GetViewDirection(Holder695.GetView(this)),
                            ResourceData.ReadDouble(103680)
                        )
                    )
                    {
                        return NormalizeDirection(point, fallbackPoint);
                    }

                    var chains = ChainBuilder
                        .BuildChainsFromBands(
                            InstanceHolder0118.GetParallelMEPParts(this),
                            ResourceData.ReadInt32(103688) != 0
                        )
                        .ToArray();

                    // More chains than the stored threshold means the direction is chosen from the
                    // view axes, not from the parts.
                    if (chains.Length > ResourceData.ReadInt32(103692))
                    {
                        if (SelfHolder33.GetClickedPoint(this) == null)
                        {
                            // With no recorded click point there is no offset to measure an angle
                            // from, so the right direction is used.
                            point = StaticHolder392.GetRightDirection(Holder695.GetView(this));
                        }
                        else
                        {
                            var sum = HolderWhiskeyTwo.GetZero();
                            // Adds up the start origins of all parts, starting from the zero
                            // vector.
                            SequenceIterators.ForEach(
                                InstanceHolder0118.GetParallelMEPParts(this),
                                part => sum = SingletonHolder0319.Add(
                                    sum,
                                    Holder011.GetStartOrigin(part)
                                )
                            );

                            sum = SlotHolder1092.Multiply(
                                sum,
                                InstanceHolder0118.GetParallelMEPParts(this).Length
                            );

                            var offset = InstanceHolder1104.Subtract(
                                sum,
                                SelfHolder33.GetClickedPoint(this)
                            );

                            // Measures the signed angle from the view's right direction to the
                            // offset in the view plane. It converts the units and wraps the result
                            // with the stored modulus before the range test.
                            var angle = RevitExtensions2.ConvertUnitsForward(
                                InstanceHolder494.AngleOnPlaneTo(
                                    StaticHolder392.GetRightDirection(Holder695.GetView(this)),
                                    offset,
                                    PartGeometry.GetViewDirection(Holder695.GetView(this))
                                )
                            ) % ResourceData.ReadDouble(103696);

                            bool useOrigin;
                            if (angle < ResourceData.ReadDouble(103704) || angle > ResourceData.ReadDouble(103712))
                            {
                                useOrigin = ResourceData.ReadInt32(103720) != 0;
                            }
                            else
                            {
                                useOrigin = ResourceData.ReadInt32(103724) != 0;
                            }

                            // A true flag picks the right direction and a false one picks the up
                            // direction.
                            point = useOrigin
                                ? StaticHolder392.GetRightDirection(Holder695.GetView(this))
                                : BoxMinFactory.GetUpDirection(Holder695.GetView(this));
                        }
                    }
                    else
                    {
                        // With few chains, the first chain's length decides between the up
                        // direction and the elements' combined reference point.
                        point = chains.First().Length > ResourceData.ReadInt32(103728)
                            ? BoxMinFactory.GetUpDirection(Holder695.GetView(this))
                            : GetReferencePoint(linkedPairs.Select(pair => pair.Item1));
                    }
                }

                if (point != null)
                {
                    return NormalizeDirection(point, fallbackPoint);
                }

                var referencePoint = EnumerableExtensions
                    .WhereNotNull(
                        HingeSlot.GetUserSelectedReferences(this).Select(GetReferencePosition)
                    )
                    .FirstOrDefault();

                if (referencePoint != null)
                {
                    // The cross product with the view direction turns the face normal into a
                    // vector perpendicular to the view direction.
                    referencePoint = Holder0345.CrossProduct(
                        referencePoint,
                        PartGeometry.GetViewDirection(Holder695.GetView(this))
                    );
                }
                else
                {
                    // Only used when no reference gave a face normal. It takes the first closest
                    // edge point instead.
                    referencePoint = EnumerableExtensions
                        .WhereNotNull(
                            HingeSlot.GetUserSelectedReferences(this).Select(
                                StaticHolder593.GetEdgeFinder(this).GetClosestEdgePoint
                            )
                        )
                        .FirstOrDefault();
                }

                if (referencePoint == null)
                {
                    // Null here makes FindReferencePoint return null as well.
                    return null;
                }

                return NormalizeDirection(referencePoint, fallbackPoint);
            }

            XYZ GetReferencePosition(Reference reference)
            {
                // The out value from the face lookup is discarded; only the normal is used.
                return InstanceHolder012.GetFaceFinder(this).GetFaceNormal(
                    reference,
                    out _
                );
            }

            // Anchors on the first grid in the array. If there are more grids than the stored
            // count and any grid fails the stored closeness test, it shows an error and returns
            // null, which sends FindReferencePoint down the snap path.
            XYZ GetGridPoint(Element[] parallelParts)
            {
                var anchor = PointRegistry.NoPoint;
                var grids = parallelParts.OfType<Grid>().ToArray();
                if (grids.Any())
                {
                    anchor = GetReferencePoint(grids.First());
                    if (
                        grids.Length > ResourceData.ReadInt32(103732)
                        && grids.Any(grid =>
                            (RevitExtensions2.AreClose(
                                GetReferencePoint(grid),
                                anchor,
                                ResourceData.ReadDouble(103744)
                            ) ? 1 : 0) == ResourceData.ReadInt32(103752)
                        )
                    )
                    {
                        Dialogs.ShowError(
                            StaticHolder684.GetParallelGridsMisalignedMessage(),
                            StringHolder.Text
                        );

                        return null;
                    }
                }

                // Without a grid anchor, the first element's reference point is used when it
                // exists.
                if (anchor == null)
                {
                    var firstPoint = GetReferencePoint(parallelParts.FirstOrDefault());

                    if (firstPoint != null)
                    {
                        anchor = firstPoint;
                    }
                }

                return anchor;
            }

            // Sets the main-selection flag to one stored value and returns the zero vector when
            // there are no parallel parts. Otherwise it sets the flag to a second stored value and
            // returns the first part's start origin. That origin is mapped through the host's
            // total transform when the part has a host.
            XYZ GetClickPoint()
            {
                var point = HolderWhiskeyTwo.GetZero();
                Holder0024.SetMainSelectionIsEmpty(
                    this,
                    ResourceData.ReadInt32(103736) != 0
                );

                if (EnumerableExtensions.IsNullOrEmpty(InstanceHolder0118.GetParallelMEPParts(this)))
                {
                    return point;
                }

                Holder0024.SetMainSelectionIsEmpty(
                    this,
                    ResourceData.ReadInt32(103740) != 0
                );

                var element = InstanceHolder0118.GetParallelMEPParts(this).First();
                if (InstanceHolder10312.GetHost(element) == null)
                {
                    return Holder011.GetStartOrigin(element);
                }

                return SingletonHolder1136.OfPoint(
                    Kame.GetTotalTransform(
                        InstanceHolder10312.GetHost(element)),
                    Holder011.GetStartOrigin(element)
                );
            }
        }
    }
}
