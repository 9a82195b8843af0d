using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    /// <summary>
    /// Tags fabrication assemblies with the names of the assemblies connected to them.
    /// </summary>
    internal static class AssemblyTagging
    {
        #region data members
        internal const int MaxRetries = 10;
        /// <summary>
        /// The tag comment.
        /// </summary>
        private const string TAG_COMMENT = "Assembly Continuation Tag";
        #endregion

        #region methods
        /// <summary>
        /// Gets the assemblies connected to an assembly.
        /// </summary>
        /// <param name="assemblyInstance">The assembly instance.</param>
        /// <returns>An array of assembly instances.</returns>
        public static AssemblyInstance[] GetConnectedAssemblies(AssemblyInstance assemblyInstance)
        {
            var fabParts = SpoolingExtensions.GetFabricationParts(assemblyInstance);
            // Connectors whose neighbour is not a valid assembly are dropped, and a neighbour
            // reached through several connectors appears once per connector.
            return fabParts.SelectMany(part => RevitExtensions2.GetConnectors(part, Array.Empty<ConnectorType>()))
                .Select(connector => GetConnectedAssembly(assemblyInstance, connector))
                .Where(connected => RevitExtensions2.IsValid(connected)).ToArray();
        }

        /// <summary>
        /// Tags the connections of the assembly's parts to other assemblies.
        /// </summary>
        /// <param name="assemblyInstance">The assembly instance.</param>
        /// <param name="view">The assembly view.</param>
        /// <param name="scale">The spacing factor for the tag heads.</param>
        /// <param name="tagConnected">If true, tag the connected assemblies too.</param>
        /// <param name="processedAssemblyIds">The identifiers of the assemblies not to tag again.</param>
        public static void TagAssemblyParts(this AssemblyInstance assemblyInstance, View3D view, int scale, bool tagConnected, IEnumerable<ElementId> processedAssemblyIds)
        {
            var document = assemblyInstance.Document;
            if (processedAssemblyIds == null) processedAssemblyIds = Array.Empty<ElementId>();
            var typeIds = RevitExtensions2.ToElementIds(new FilteredElementCollector(document).OfClass(typeof(FamilySymbol)).Cast<FamilySymbol>().
                Where(t => t.Family.Name == StringResource.ReadString(254690)).OrderBy(a => a.Name)).ToArray();
            var index = ResourceData.ReadInt32(53416);

            // Existing parameter values and tags for this assembly are removed first, so
            // re-running does not stack duplicate tags or leave stale names behind.
            ClearAssemblyTags(document, assemblyInstance, view);
            var fabParts = SpoolingExtensions.GetFabricationParts(assemblyInstance);
            foreach (var fabPart in fabParts)
            {
                foreach (var connector in RevitExtensions2.GetConnectors(fabPart, Array.Empty<ConnectorType>()))
                {
                    var connectedAssembly = assemblyInstance.GetConnectedAssembly(connector);
                    if (connectedAssembly == default) continue;
                    // The parameter number is derived from the running index, so each connected
                    // joint writes into its own numbered parameter in connector order.
                    assemblyInstance.SetAssemblyParameter(index + ResourceData.ReadInt32(53420), connectedAssembly.Name);
                    var headPosition = GetTagHeadPosition(view, scale, fabPart, connector, connectedAssembly.Name.Length);
                    // The tag type is chosen by the same running index from the family types
                    // sorted by name; once the index passes the available types, the default tag
                    // type is used instead.
                    var typeId = typeIds.Length > index ? typeIds[index] : ElementId.InvalidElementId;
                    assemblyInstance.TryPlaceTag(view, headPosition, connector.Origin, typeId);
                    // The index advances only for connectors that lead to another assembly, so
                    // skipped connectors consume no parameter or tag type.
                    index += ResourceData.ReadInt32(53424);
                    // Neighbours listed in the processed set are not re-tagged, which prevents
                    // tagging from bouncing back and forth between connected assemblies.
                    if (!tagConnected || processedAssemblyIds.Contains(connectedAssembly.Id))
                        continue;
                    connectedAssembly.RefreshConnectedAssemblyTags(scale);
                }
            }
        }

        /// <summary>
        /// Places a tag on the assembly.
        /// </summary>
        /// <param name="assemblyInstance">The assembly instance.</param>
        /// <param name="view">The view.</param>
        /// <param name="headPosition">The tag head position.</param>
        /// <param name="leaderEnd">The leader end.</param>
        /// <param name="typeId">The tag type identifier.</param>
        /// <returns>The result of placing the tag.</returns>
        public static bool TryPlaceTag(this AssemblyInstance assemblyInstance, View3D view, XYZ headPosition, XYZ leaderEnd, ElementId typeId)
        {
            StaticHolder91.Invoke().LogInfo(NameQuoter.Invoke(StringResource.ReadString(253278), StringResource.ReadString(253307),
                StringResource.ReadString(253350), assemblyInstance.Id));
            try
            {
                var reference = new Reference(assemblyInstance);
                // Without a valid tag type the tag is created by element in the default tag mode;
                // otherwise the given type is used.
                var tag = !RevitExtensions2.IsValid(typeId) ?
                    IndependentTag.Create(view.Document, view.Id, reference, ResourceData.ReadInt32(53428) != 0, TagMode.TM_ADDBY_ELEMENT, TagOrientation.Horizontal, leaderEnd) :
                    IndependentTag.Create(view.Document, typeId, view.Id, reference, ResourceData.ReadInt32(53440) != 0, TagOrientation.Horizontal, leaderEnd);
                // A free leader end lets the leader end be set explicitly to the connector origin
                // instead of snapping to the element.
                tag.LeaderEndCondition = LeaderEndCondition.Free;
                tag.TagHeadPosition = headPosition;
                tag.LeaderEnd = leaderEnd;
                return ResourceData.ReadInt32(53452) != 0;
            }
            catch
            {
                return ResourceData.ReadInt32(53456) != 0;
            }
        }

        /// <summary>
        /// Tags the assembly in its own assembly view.
        /// </summary>
        /// <param name="assemblyInstance">The assembly instance.</param>
        /// <param name="scale">The spacing factor for the tag heads.</param>
        private static void RefreshConnectedAssemblyTags(this AssemblyInstance assemblyInstance, int scale)
        {
            StaticHolder91.Invoke().LogInfo(StringResource.ReadString(253361));
            var document = assemblyInstance.Document;
            var assemblyView = Holder995.Invoke(new FilteredElementCollector(document)).OfClass(typeof(View3D)).
                Cast<View3D>().FirstOrDefault(a => a.AssociatedAssemblyInstanceId == assemblyInstance.Id);
            // The neighbour is skipped depending on whether its assembly view exists and on a
            // check of that view.
            if (assemblyView == default
                ? ResourceData.ReadInt32(53460) != 0
                : (SingletonHolder12313.Invoke(assemblyView) ? 1 : 0) == ResourceData.ReadInt32(53464))
                return;
            // The neighbour's tagging runs inside a sub-transaction of the caller's open
            // transaction and is committed as one unit; the disposal in the finally block releases
            // it when tagging throws.
            var subTransaction = new SubTransaction(document);
            try
            {
                subTransaction.Start();
                assemblyInstance.TagAssemblyParts(assemblyView, scale, ResourceData.ReadInt32(53468) != 0, ElementIdsHolder.ElementIds);
                subTransaction.Commit();
            }
            finally
            {
                subTransaction?.Dispose();
            }
        }

        /// <summary>
        /// Formats the name of the numbered assembly parameter.
        /// </summary>
        /// <param name="index">The index.</param>
        /// <returns>A string.</returns>
        public static string FormatIndexedLabel(int index)
        {
            var prefix = StringResource.ReadString(253414);
            var number = index.ToString();
            var width = ResourceData.ReadInt32(53472);
            // The number is left-padded to as many characters as the digits of the configured
            // width value, so the parameter names line up with the assembly's numbered parameters.
            return string.Concat(prefix, number.PadLeft(width.ToString().Length, (char)ResourceData.ReadInt32(53476)));
        }

        /// <summary>
        /// Clears the numbered parameters of the assembly and deletes its tags in the view.
        /// </summary>
        /// <param name="document">The document.</param>
        /// <param name="assemblyInstance">The assembly instance.</param>
        /// <param name="view">The view.</param>
        private static void ClearAssemblyTags(Document document, AssemblyInstance assemblyInstance, View3D view)
        {
            // Every numbered parameter in the range is reset to an empty string, not only those
            // used on the previous run.
            SequenceIterators.ForEach(Enumerable.Range(ResourceData.ReadInt32(53480), ResourceData.ReadInt32(53484)),
                index => assemblyInstance.SetAssemblyParameter(index, ""));
            // Only tags in this view whose tagged element is this assembly are deleted; tags on
            // other elements stay.
            SequenceIterators.ForEach(new FilteredElementCollector(document, view.Id).OfClass(typeof(IndependentTag)).Cast<IndependentTag>()
                .Where(tag => TaggedElementHolder.Call(tag) == assemblyInstance.Id),
                tag => document.Delete(tag.Id));
        }

        /// <summary>
        /// Sets the numbered parameter of the assembly.
        /// </summary>
        /// <param name="assemblyInstance">The assembly instance.</param>
        /// <param name="index">The parameter index.</param>
        /// <param name="value">The value to set.</param>
        private static void SetAssemblyParameter(this AssemblyInstance assemblyInstance, int index, string value)
        {
            var parameters = assemblyInstance.GetParameters(FormatIndexedLabel(index));
            // A value is written only to parameters that pass the check and have the matching
            // storage type; other parameters with the same name are left unchanged.
            SequenceIterators.ForEach(parameters.Where(parameter => Holder0882.Call(parameter))
                .Where(parameter => (int)parameter.StorageType == ResourceData.ReadInt32(108940)),
                parameter => parameter.Set(value));
        }

        /// <summary>
        /// Gets the tag head position for a connector.
        /// </summary>
        /// <param name="view">The view.</param>
        /// <param name="scale">The spacing factor.</param>
        /// <param name="fabPart">The fabrication part.</param>
        /// <param name="connector">The connector.</param>
        /// <param name="nameLength">The length of the tag text.</param>
        /// <returns>An XYZ.</returns>
        private static XYZ GetTagHeadPosition(View view, int scale, FabricationPart fabPart, Connector connector, int nameLength)
        {
            var anchor = fabPart.GetLeaderAnchor(connector);
            // A null anchor yields a null head position, which is passed on to tag placement
            // unchanged.
            if (anchor == null) return null;
            // When the anchor coincides with the connector within tolerance there is no direction
            // to offset along, so the head is placed on the connector origin itself.
            if (NumericExtensions.IsAlmostEqual(anchor.DistanceTo(connector.Origin), ResourceData.ReadDouble(53488), InstanceHolder0927.Invoke()))
                return connector.Origin;
            // The head goes along the view-derived direction when the connector lies on that side
            // of the anchor, otherwise along its negation, so the tag sits outside the part rather
            // than across it.
            var sameSide = RevitExtensions2.AngleWithin(StaticHolder392.Call(view), connector.Origin - anchor, ResourceData.ReadDouble(53496));
            var direction = sameSide ? StaticHolder392.Call(view) : StaticHolder392.Call(view).Negate();
            // The offset grows with the part size and with the name length times the spacing
            // factor, so longer names and larger scales push the head further from the joint; each
            // side uses its own multiplier.
            var distance = ResourceData.ReadDouble(53504) * RevitExtensions2.GetSizeValue(fabPart, ResourceData.ReadInt32(53512) != 0, ResourceData.ReadInt32(53516) != 0,
                               ResourceData.ReadDouble(53520), ResourceData.ReadInt32(53528) != 0)
                           + ResourceData.ReadDouble(53532) * scale * nameLength * (sameSide ? ResourceData.ReadDouble(53548) : ResourceData.ReadDouble(53540));
            return connector.Origin + distance * direction;
        }

        /// <summary>
        /// Gets the point of the part that the tag leader points from.
        /// </summary>
        /// <param name="fabPart">The fabrication part.</param>
        /// <param name="connector">The connector.</param>
        /// <returns>An XYZ.</returns>
        private static XYZ GetLeaderAnchor(this FabricationPart fabPart, Connector connector)
        {
            if (!FabricationPatterns.ContainsPatternId(SingletonHolder1276.Invoke(), fabPart))
            {
                var midpoint = RevitExtensions2.GetConnectorMidpoint(fabPart, ViewHolder.CurrentView);
                if (NumericExtensions.IsAlmostEqual(midpoint.DistanceTo(connector.Origin), ResourceData.ReadDouble(53556), InstanceHolder0927.Invoke()))
                {
                    // Only the first referenced connector whose owner casts to a fabrication part
                    // and yields a midpoint is used; further references are ignored.
                    var otherMidpoint = connector.AllRefs.Cast<Connector>()
                        .Select(e => FabricationPartCaster2.TryCast(e.Owner))
                        .Select(part => part == null ? null : RevitExtensions2.GetConnectorMidpoint(part, ViewHolder.CurrentView))
                        .FirstOrDefault(e => e != null);
                    // A connector sitting at the part's own midpoint would put the leader anchor
                    // on the joint itself, so the anchor is moved off the connector: mirrored
                    // through the connector origin against the neighbour part's midpoint when one
                    // is found, or else shifted from the midpoint along a fixed vector.
                    return otherMidpoint != null
                        ? connector.Origin * ResourceData.ReadDouble(53564) - otherMidpoint
                        : midpoint - ServiceHolder56.Invoke() * ResourceData.ReadDouble(53572);
                }

                return midpoint;
            }
            // For parts matching the pattern, the anchor comes from the part beyond the paired
            // connector rather than from this part; null is returned when there is no paired
            // connector.
            var pairedConnector = RevitExtensions2.GetPairedConnector(fabPart, connector, ViewHolder.CurrentView);
            if (pairedConnector == default) return null;
            return pairedConnector.AllRefs.Cast<Connector>()
                .Select(e => FabricationPartCaster2.TryCast(e.Owner))
                .Select(part => part == null ? null : RevitExtensions2.GetConnectorMidpoint(part, ViewHolder.CurrentView))
                .FirstOrDefault(e => e != null);
        }

        /// <summary>
        /// Gets the assembly attached to a connector.
        /// </summary>
        /// <param name="assemblyInstance">The assembly instance.</param>
        /// <param name="connector">The connector.</param>
        /// <returns>The assembly instance or null.</returns>
        private static AssemblyInstance GetConnectedAssembly(this AssemblyInstance assemblyInstance, Connector connector)
        {
            var memberIds = assemblyInstance.GetMemberIds();
            // Only referenced parts that pass the membership test against this assembly's members
            // are considered, and the first one wins; an empty result becomes an invalid id so the
            // validity check below returns null.
            var partId = RevitExtensions2.ToElementIds(connector.AllRefs.Cast<Connector>()
                    .Select(e => FabricationPartCaster2.TryCast(e.Owner))
                    .Where(part => RevitExtensions2.IsValid(part))
                    .Where(part => (memberIds.Contains(part.Id) ? 1 : 0) == ResourceData.ReadInt32(108944)))
                .DefaultIfEmpty(ElementId.InvalidElementId).FirstOrDefault();
            if (!RevitExtensions2.IsValid(partId)) return null;
            var document = assemblyInstance.Document;
            // A referenced part that belongs to no assembly has an invalid assembly id and yields
            // null.
            var assemblyId = document.GetElement(partId).AssemblyInstanceId;
            if (!RevitExtensions2.IsValid(assemblyId)) return null;
            return AssemblyInstanceCaster.ToAssemblyInstance(document.GetElement(assemblyId));
        }
        #endregion
    }
}
