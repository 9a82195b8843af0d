/*
 * Extension methods on Revit connectors, elements and documents that read a connector's position
 * and direction vectors, test it against a planar face, order an element's connectors, find and
 * link connected partners on other elements, compare Round, Rectangular and Oval profile sizes,
 * and turn a connector into a text key and back. GetConnectedElement, TryGetConnectedElement and
 * ConnectToPartner all build on FindConnectedConnector, which in turn depends on IsConnected. Most
 * constants, such as indices, tolerances and fixed boolean results, are read from ResourceData by
 * offset rather than written inline.
 */
using Autodesk.Revit.DB;
using System;
using System.Collections.Generic;
using System.Linq;

namespace alleBex
{
    internal static partial class RevitExtensions2
    {
        /// <summary>
        /// Returns four vectors. The first is taken from the connector itself, and the other three
        /// each come from the value Slot0202 yields for it, which is computed anew for each item.
        /// The fourth item is the axis that IsOnFace, GetConnectorPair and AreProfilesCompatible
        /// use, and the third is the vector AreProfilesCompatible uses to measure its angle.
        /// </summary>
        public static (XYZ, XYZ, XYZ, XYZ) GetCoordinateFrame(this Connector connector)
        {
            return (SelfHolder422.Invoke(connector), SingletonHolder0612.Invoke(Slot0202.Invoke(connector)), Anchor2.Invoke(Slot0202.Invoke(connector)), Holder033.Invoke(Slot0202.Invoke(connector)));
        }

        public static bool IsOnFace(this Connector connector, PlanarFace face)
        {
            // Unless the connector's axis is parallel to the face's vector within the resource
            // tolerance, the method returns a fixed result at once and skips the projection.
            if (!IsParallelTo(Holder033.Invoke(Slot0202.Invoke(connector)), NetworkProbe.Invoke(face), ResourceData.ReadDouble(65836)))
                return ResourceData.ReadInt32(65844) != 0;

            UV projectedPoint = default;
            double distance = default;
            // Passes the connector's point, which is the same value as the first item of
            // GetCoordinateFrame, and receives a face UV and a distance by reference.
            ImportWizard.Invoke(InstanceHolder09212.Invoke(face), SelfHolder422.Invoke(connector), ref projectedPoint, ref distance);

            // Only a distance that matches the resource value within InstanceHolder0927's
            // tolerance hands the UV on to the final check against the face. Any other distance
            // gives a fixed answer.
            if (NumericExtensions.IsAlmostEqual(distance, ResourceData.ReadDouble(65848), InstanceHolder0927.Get()))
                return SelfInstanceHolder1142.Invoke(face, projectedPoint);

            return ResourceData.ReadInt32(65856) != 0;
        }

        /// <summary>
        /// Picks two connectors by resource indices, falling back to ConnectorHolder.Value when the
        /// array is empty or holds no more connectors than the count read at 65864.
        /// </summary>
        public static (Connector, Connector) GetConnectorPair(this Element element)
        {
            Connector[] connectors = element.GetConnectors().ToArray();
            Connector first = connectors.Any() ? connectors[ResourceData.ReadInt32(65860)] : ConnectorHolder.Value;
            Connector second = ConnectorArrayLengthReader.CountConnectors(connectors) > ResourceData.ReadInt32(65864) ? connectors[ResourceData.ReadInt32(65868)] : ConnectorHolder.Value;

            // The order is kept when either connector is null, or when Holder66 of the first
            // connector's axis is not above the limit built from two resource doubles; a NaN also
            // counts as not above. Otherwise the pair comes back swapped.
            if (first == null || second == null || !(Holder66.Get(Catalog2.Invoke(Holder033.Invoke(Slot0202.Invoke(first)))) > StaticHolder1232.Get(ResourceData.ReadDouble(65872)) / ResourceData.ReadDouble(65880)))
                return (first, second);

            return (second, first);
        }

        private static HashSet<ConnectorType> NoOriginConnectorTypes => connectorTypes;

        /// <summary>
        /// Hands the connector's type value and the collection from SelfHolder0383 to JuniperSlot
        /// and returns its answer.
        /// </summary>
        public static bool HasNoOrigin(this Connector connector)
        {
            return JuniperSlot.Invoke(SelfHolder0383.Get(), SharedHolder04.Invoke(connector));
        }

        /// <summary>
        /// ConnectorChecker is asked first. If it throws anything, the connector's set from
        /// MarkerThirteen decides instead: a null set gives a fixed resource result, and a non-null
        /// set has InstanceHolder0916's boolean, as 1 or 0, compared with a resource integer.
        /// </summary>
        public static bool IsConnected(this Connector connector)
        {
            try
            {
                return ConnectorChecker.Invoke(connector);
            }
            catch (Exception)
            {
                ConnectorSet connSet = MarkerThirteen.Invoke(connector);
                return connSet == null ? ResourceData.ReadInt32(65888) != 0 : (InstanceHolder0916.Invoke(connSet) ? 1 : 0) == ResourceData.ReadInt32(65892);
            }
        }

        public static Connector FindConnectedConnector(this Connector connector)
        {
            try
            {
                // Any of these checks passing, or any exception thrown while making them, returns
                // ConnectorHolder.Value without scanning the set.
                if (InstanceHolder0916.Invoke(MarkerThirteen.Invoke(connector))
                    || (int)SharedHolder04.Invoke(connector) == ResourceData.ReadInt32(65896)
                    || !IsConnected(connector))
                    return ConnectorHolder.Value;
            }
            catch (Exception)
            {
                return ConnectorHolder.Value;
            }

            // This second MarkerThirteen call is outside the try, so exceptions here reach the
            // caller. Logical connectors are dropped, and so are those whose owner is null or has
            // the same Id as this connector's owner. FirstOrDefault yields null when nothing is
            // left.
            return MarkerThirteen.Invoke(connector)
                    .Cast<Connector>()
                    .Where(c => c.ConnectorType != ConnectorType.Logical)
                    .Where(c => c.Owner != null)
                    .FirstOrDefault(c => c.Owner.Id != connector.Owner.Id);
        }

        /// <summary>
        /// Every case in which FindConnectedConnector yields null, including its caught exceptions,
        /// ends here with no action.
        /// </summary>
        public static void ConnectToPartner(this Connector connector)
        {
            // Detaches only when a partner on another element is found; otherwise it does nothing.
            Connector ConnectorForAction = FindConnectedConnector(connector);
            if (ConnectorForAction != null)
            {
                Holder1236.Invoke(connector, ConnectorForAction);
            }
        }

        public static void ConnectCompatible(this Connector first, Connector second)
        {
            // Each side is checked on its own. A null connector is judged by a resource flag, and
            // a non-null one by InstanceHolder11217's boolean compared as 1 or 0. Short-circuiting
            // means SentinelHolder017 sees the pair only after both single checks pass.
            if ((first != null ? (InstanceHolder11217.Get(first) ? 1 : 0) == ResourceData.ReadInt32(65904) : ResourceData.ReadInt32(65900) != 0)
                || (second != null ? (InstanceHolder11217.Get(second) ? 1 : 0) == ResourceData.ReadInt32(65912) : ResourceData.ReadInt32(65908) != 0)
                || !SentinelHolder017.Invoke(first, second))
                return;

            // This is the same Holder1236 call that ConnectToPartner makes.
            Holder1236.Invoke(first, second);
        }

        public static Element GetConnectedElement(this Connector connector)
        {
            var c = FindConnectedConnector(connector);
            // No partner means no element, so no owner lookup is attempted.
            if (c is null) return null;

            return InstanceHolder07012.Get(c);
        }

        public static bool TryGetConnectedElement(this Connector connector, out Element connectedElement)
        {
            // connectedElement is always assigned, and the return value only reports whether it is
            // non-null.
            connectedElement = connector.GetConnectedElement();
            return connectedElement != null;
        }

        public static Connector GetConnectorById(this Element element, int connectorId)
        {
            // A linear search that returns the first connector with a matching Id, or null when
            // none matches.
            return element.GetConnectors()
                .FirstOrDefault(c => c.Id == connectorId);
        }

        public static double GetProfileDimension(this Connector connector)
        {
            // Round profiles scale SentinelHolder23's value by a resource factor. Rectangular and
            // Oval profiles use ConnectorSizeReader. Any other profile throws the exception from
            // SelfHolder0822.
            ConnectorProfileType ConnectorType = InstanceHolder00510.Invoke(connector);
            return ConnectorType switch
            {
                ConnectorProfileType.Round => SentinelHolder23.Invoke(connector) * ResourceData.ReadDouble(65916),
                ConnectorProfileType.Rectangular => ConnectorSizeReader.Invoke(connector),
                ConnectorProfileType.Oval => ConnectorSizeReader.Invoke(connector),
                _ => throw SelfHolder0822.Get(),
            };
        }

        public static double GetProfileSecondaryDimension(this Connector connector)
        {
            ConnectorProfileType ConnectorType = InstanceHolder00510.Invoke(connector);
            return ConnectorType switch
            {
                ConnectorProfileType.Round => connector.GetProfileDimension(),
                ConnectorProfileType.Rectangular => HolderLima.Invoke(connector),
                ConnectorProfileType.Oval => HolderLima.Invoke(connector),
                _ => throw SelfHolder0822.Get(),
            };
        }

        public static bool AreProfilesCompatible(this Connector first, Connector second)
        {
            if (InstanceHolder00510.Invoke(first) != InstanceHolder00510.Invoke(second))
                return ResourceData.ReadInt32(65924) != 0;

            switch (InstanceHolder00510.Invoke(first))
            {
                case ConnectorProfileType.Round:
                    {
                        double connectorRadius = SentinelHolder23.Invoke(first);
                        double oppositeRadius = SentinelHolder23.Invoke(second);

                        // Passes null as the tolerance, unlike the explicit tolerance used in
                        // IsOnFace.
                        return NumericExtensions.IsAlmostEqual(connectorRadius, oppositeRadius, null);
                    }

                case ConnectorProfileType.Rectangular:
                case ConnectorProfileType.Oval:
                    {
                        // The angle is taken between the first connector's third frame vector and
                        // InstanceHolder01311 of the second's, about the first connector's axis.
                        double angle = Holder66.Get(InstanceHolder494.Invoke(Anchor2.Invoke(Slot0202.Invoke(first)), InstanceHolder01311.Get(Anchor2.Invoke(Slot0202.Invoke(second))), Holder033.Invoke(Slot0202.Invoke(first))));

                        // An angle below the lower bound or past the upper bound (NaN included)
                        // compares the sizes as aligned: height to height, then width to width.
                        if (!(angle >= ResourceData.ReadDouble(65936)) || !(angle + ResourceData.ReadDouble(65944) <= ResourceData.ReadDouble(65952)))
                        {
                            double connectorHeight = ConnectorSizeReader.Invoke(first);
                            double oppositeHeight = ConnectorSizeReader.Invoke(second);
                            if (NumericExtensions.IsAlmostEqual(connectorHeight, oppositeHeight, null))
                            {
                                double connectorWidth = HolderLima.Invoke(first);
                                double oppositeWidth = HolderLima.Invoke(second);
                                return NumericExtensions.IsAlmostEqual(connectorWidth, oppositeWidth, null);
                            }

                            return ResourceData.ReadInt32(65960) != 0;
                        }

                        // Inside the range the profiles count as turned, so sizes are
                        // cross-matched. For example, a 0.5 by 1.0 profile matches a 1.0 by 0.5
                        // one here, but not in the aligned branch.
                        double rotatedHeight = ConnectorSizeReader.Invoke(first);
                        double rotatedOppositeWidth = HolderLima.Invoke(second);
                        if (NumericExtensions.IsAlmostEqual(rotatedHeight, rotatedOppositeWidth, null))
                        {
                            double rotatedWidth = HolderLima.Invoke(first);
                            double rotatedOppositeHeight = ConnectorSizeReader.Invoke(second);
                            return NumericExtensions.IsAlmostEqual(rotatedWidth, rotatedOppositeHeight, null);
                        }

                        return ResourceData.ReadInt32(65964) != 0;
                    }
                default: throw SelfHolder0822.Get();
            }
        }

        /// <summary>
        /// A null connector gives a null key. Otherwise NameQuoter joins a resource string, a value
        /// derived from the connector's owner element, a resource separator character and
        /// StaticHolder1144's value for the connector.
        /// </summary>
        public static string GetConnectorKey(this Connector connector) =>
                connector is null ? (string)null :
                        NameQuoter.Get(StringResource.ReadString(141583), SingletonHolder1189.Invoke(InstanceHolder07012.Invoke(connector)), (char)ResourceData.ReadInt32(65968), StaticHolder1144.Invoke(connector));

        public static Connector FindConnectorByKey(
            this Document document
            , string key
        )
        {
            // Null or empty keys return null before any split.
            if (StringExtensions.IsNullOrEmpty(key))
                return null;

            var uniqueId = key;

            char[] separators = CharArrayFactory.CreateArray(ResourceData.ReadInt32(65972));
            separators[ResourceData.ReadInt32(65976)] = (char)ResourceData.ReadInt32(65980);

            // The separator array's size, filled slot and character all come from resources.
            var connectorIdList = SingletonHolder1058.Invoke(uniqueId, separators);

            // One part of the split key is looked up in the document. If no element is found, the
            // result is null before any id is parsed.
            Element element =
                FrostDune.Invoke(document, connectorIdList[ResourceData.ReadInt32(65984)]);

            if (element is null)
                return null;

            // Another part is parsed as an integer and matched with GetConnectorById, so a missing
            // connector also yields null.
            return element.GetConnectorById(Int32Parser.Get(connectorIdList[ResourceData.ReadInt32(65988)]));
        }
    }
}
