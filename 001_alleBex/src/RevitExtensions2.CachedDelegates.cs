/*
 * Instance methods of the nested DelegateCache class, each shaped as a one-argument selector or
 * predicate over Revit links, families, levels, views, fill patterns, graphics styles, connectors,
 * lines and fabrication services. Most bodies pass their argument to a cached delegate field and
 * return its result unchanged. Many predicates instead compare a delegate's result, or a bool
 * turned into 1 or 0, with an integer or double read from ResourceData at a fixed offset, so their
 * outcome depends on those stored values. The link methods chain through a (RevitLinkInstance,
 * Document) tuple: a link is paired with its document, pairs without a document are filtered out,
 * and title or path are read from the tuple.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Electrical;
using Autodesk.Revit.UI;
using System;
using System.Collections.Generic;
using System.Linq;

namespace alleBex
{
    internal static partial class RevitExtensions2
    {
        internal sealed partial class DelegateCache
        {
            internal bool IsMatchingConnectorRole(Connector connector)
            {
                // The bool from IsInsulation becomes 1 or 0 and must equal the stored integer, so
                // one method can test for either outcome; a stored value other than 0 or 1 makes
                // it return false for every connector.
                return (RevitExtensions2.IsInsulation(InstanceHolder07012.Invoke(connector)) ? 1 : 0) == ResourceData.ReadInt32(111992);
            }

            internal ValueTuple<RevitLinkInstance, Document> PairLinkWithDocument(RevitLinkInstance link)
            {
                // Builds the tuple used by HasLinkedDocument, GetDocumentTitle,
                // GetDocumentPathName and IdentityPair, so the link's document is looked up once
                // per link and then carried along.
                return new ValueTuple<RevitLinkInstance, Document>(link, ServiceHolder1092.Invoke(link));
            }

            internal bool HasLinkedDocument(ValueTuple<RevitLinkInstance, Document> pair)
            {
                // Keeps only pairs whose document slot is filled; the title and path readers below
                // use Item2 directly, so pairs that pass this test are those with a document to
                // read.
                return pair.Item2 != null;
            }

            internal string GetDocumentTitle(ValueTuple<RevitLinkInstance, Document> pair)
            {
                return InstanceHolder175.Invoke(pair.Item2);
            }

            internal string GetDocumentPathName(ValueTuple<RevitLinkInstance, Document> pair)
            {
                return RevitExtensions2.GetPathName(pair.Item2);
            }

            internal ValueTuple<RevitLinkInstance, Document> IdentityPair(ValueTuple<RevitLinkInstance, Document> pair)
            {
                return pair;
            }

            internal string GetLinkDocumentPath(RevitLinkInstance link)
            {
                // Looks up the link's document again instead of reusing a tuple, for callers that
                // start from a bare link.
                return RevitExtensions2.GetPathName(ServiceHolder1092.Invoke(link));
            }

            internal Family GetFamily(FamilySymbol symbol)
            {
                // Same body as GetSymbolFamily below; both forward to ElementTypeLookup.
                return ElementTypeLookup.Invoke(symbol);
            }

            internal ElementId GetFamilyId(Family family)
            {
                // The same SingletonHolder1314 delegate serves GetGraphicsStyleId and GetElementId
                // as well.
                return SingletonHolder1314.Invoke(family);
            }

            internal IEnumerable<ElementId> GetFamilySymbolIds(Family family)
            {
                return Holder465.Invoke(family);
            }

            internal double GetLevelElevation(Level level)
            {
                return Holder16.Invoke(level);
            }

            internal ValueTuple<Level, int> PairLevelWithIndex(Level level, int index)
            {
                return new ValueTuple<Level, int>(level, index);
            }

            internal bool IsView3DEnabled(View3D view)
            {
                // The view argument is not read; the result is only whether the stored integer is
                // nonzero, so it is the same for every view.
                return ResourceData.ReadInt32(111996) != 0;
            }

            internal ElementId GetUiViewId(UIView uiView)
            {
                return StaticHolder078.Invoke(uiView);
            }

            internal bool IsElementOfCategory(Element element)
            {
                // Passes the element's display name and a second value from SelfHolder292 to a
                // two-argument delegate, whose bool is returned.
                return SingletonHolder0136.Call(RevitExtensions2.GetDisplayName(element), SelfHolder292.Call());
            }

            internal bool HasFillPattern(FillPatternElement pattern)
            {
                return SingletonHolder12313.Invoke(pattern);
            }

            internal bool IsDraftingFillPattern(FillPatternElement pattern)
            {
                // The pattern goes through two delegates, and the enum-like result is cast to int
                // and compared for equality with a stored integer.
                return (int)InstanceHolder02512.Invoke(InstanceHolder194.Invoke(pattern)) == ResourceData.ReadInt32(112000);
            }

            internal string GetFillPatternName(FillPatternElement pattern)
            {
                return SingletonHolder046.Invoke(pattern);
            }

            internal string IdentityString2(string value)
            {
                return value;
            }

            internal bool HasGraphicsStyle(ValueTuple<string, GraphicsStyle> namedStyle)
            {
                // Uses the same SingletonHolder12313 delegate as HasFillPattern, applied to the
                // style in Item2; Item1 is only read by GetGraphicsStyleName.
                return SingletonHolder12313.Invoke(namedStyle.Item2);
            }

            internal string GetGraphicsStyleName(ValueTuple<string, GraphicsStyle> namedStyle)
            {
                return namedStyle.Item1;
            }

            internal ElementId GetGraphicsStyleId(ValueTuple<string, GraphicsStyle> namedStyle)
            {
                return SingletonHolder1314.Invoke(namedStyle.Item2);
            }

            internal bool IsDimensionTypeOfKind(DimensionType dimensionType)
            {
                return (int)SingletonHolder0308.Invoke(dimensionType) == ResourceData.ReadInt32(112004);
            }

            internal bool IsElementOfFamilyCategory(Element element)
            {
                // Same shape as IsElementOfCategory, but the first argument comes from the element
                // through FrostLagoon and then SelfHolder1283, and the second from Holder1243.
                return SingletonHolder0136.Call(SelfHolder1283.Invoke(FrostLagoon.Invoke(element)), Holder1243.Call());
            }

            internal string IdentityName2(string name)
            {
                return name;
            }

            internal Family GetSymbolFamily(FamilySymbol symbol)
            {
                return ElementTypeLookup.Invoke(symbol);
            }

            internal string GetGroupFamilyName(IGrouping<Family, FamilySymbol> group)
            {
                // Reads a name through SingletonHolder046, the delegate also used for fill pattern
                // and symbol names, from the value SingletonHolder1084 returns for the group.
                return SingletonHolder046.Invoke(SingletonHolder1084.Invoke(group));
            }

            internal string[] GetSortedSymbolNames(IGrouping<Family, FamilySymbol> group)
            {
                // Both delegates are created from Instance methods on first use and stored in
                // fields, so later calls reuse them instead of building new delegates each time.
                IEnumerable<string> names = group.Select(FamilySymbolNameSelector ?? (FamilySymbolNameSelector = Instance.GetSymbolName));
                Func<string, string> keySelector = StringIdentityC;
                if (keySelector == null)
                {
                    keySelector = Instance.IdentityKey;
                    StringIdentityC = keySelector;
                }
                // OrderBy with the identity key sorts the names by the default string comparer;
                // the sort is stable, so equal names keep their group order, and an empty group
                // yields an empty array.
                return names.OrderBy(keySelector).ToArray();
            }

            internal string GetSymbolName(FamilySymbol symbol)
            {
                return SingletonHolder046.Invoke(symbol);
            }

            internal string IdentityKey(string key)
            {
                return key;
            }

            internal ElementId GetElementId(Element element)
            {
                return SingletonHolder1314.Invoke(element);
            }

            internal int GetConnectorIndex(Connector connector)
            {
                // GetConnectorProfile and GetConnectorPriority have the same body, so all three
                // return the same value for a given connector.
                return StaticHolder1144.Invoke(connector);
            }

            internal bool HasConnectorOption(Connector connector)
            {
                // Ignores the connector and returns whether the stored integer is nonzero.
                return ResourceData.ReadInt32(112008) != 0;
            }

            internal Element GetConnectorOwner(Connector connector)
            {
                return RevitExtensions2.GetConnectedElement(connector);
            }

            internal bool IsRoutableElement(Element element)
            {
                return RevitExtensions2.IsValid(element);
            }

            internal IEnumerable<ElementId> GetConnectedElementIds(Element element)
            {
                // The connected elements are limited by the shared
                // ConnectorPredicateHolder.ConnectorPredicate before being turned into ids.
                return RevitExtensions2.ToElementIds(RevitExtensions2.GetConnectedElements(element, ConnectorPredicateHolder.ConnectorPredicate));
            }

            internal int GetEnumCode(ConnectedElementSet elementSet)
            {
                // Despite the name, the result is the length of the array the delegate returns for
                // the set, cast to int.
                return (int)ElementArrayLengthReader2.GetLength(SingletonHolder0468.Invoke(elementSet));
            }

            internal IEnumerable<Element> GetConnectedElements(Element element)
            {
                // The two flags are read from ResourceData on every call;
                // GetConnectedElementsFiltered and GetConnectedElementsArray call
                // CollectConnectedElements instead, each with its own pair of offsets.
                return RevitExtensions2.FindConnectedElements(element, ResourceData.ReadInt32(112012) != 0, ResourceData.ReadInt32(112016) != 0);
            }

            internal IEnumerable<Element> GetConnectedElementsFiltered(Element element)
            {
                return RevitExtensions2.CollectConnectedElements(element, ResourceData.ReadInt32(112020) != 0, ResourceData.ReadInt32(112024) != 0);
            }

            internal IEnumerable<Element> GetConnectedElementsArray(Element element)
            {
                // ToArray runs the enumeration at once, so the elements are collected during this
                // call rather than when the caller enumerates.
                return RevitExtensions2.CollectConnectedElements(element, ResourceData.ReadInt32(112028) != 0, ResourceData.ReadInt32(112032) != 0).ToArray();
            }

            internal int GetConnectorStatus(Connector connector)
            {
                // Returns one of two stored integers, picking by the bool that SelfHolder0583
                // gives for the connector's MEP info.
                if (!SelfHolder0583.Invoke(Holder0562.Invoke(connector)))
                {
                    return ResourceData.ReadInt32(112036);
                }
                return ResourceData.ReadInt32(112040);
            }

            internal int GetConnectorProfile(Connector connector)
            {
                return StaticHolder1144.Invoke(connector);
            }

            internal IEnumerable<ConduitSize> GetConduitSizes(KeyValuePair<string, ConduitSizes> pair)
            {
                // The pair is passed by reference, so it is a copy of the argument local to this
                // method.
                return SelfHolder0012.Call(ref pair);
            }

            internal bool IsConnectorPipeKind(Connector connector)
            {
                // The connector's kind as int is tested against one stored value, and that bool as
                // 1 or 0 against a second, so the check can mean either "is" or "is not" that
                // kind.
                return ((int)SharedHolder04.Invoke(connector) == ResourceData.ReadInt32(112044) ? 1 : 0) == ResourceData.ReadInt32(112048);
            }

            internal bool IsDomainAllowed(Connector connector)
            {
                Domain domain = Holder0405.Invoke(connector);
                // The size of the allowed array, the slot that is assigned and the domain placed
                // there all come from ResourceData; only one slot is assigned here.
                Domain[] allowed = DomainArrayFactory.CreateArray(ResourceData.ReadInt32(112052));
                allowed[ResourceData.ReadInt32(112056)] = (Domain)ResourceData.ReadInt32(112060);
                // As in IsMatchingConnectorRole, the membership result as 1 or 0 is matched
                // against a stored integer, so the test can be inverted by that value.
                return (EnumerableExtensions.IsAnyOf(domain, allowed) ? 1 : 0) == ResourceData.ReadInt32(112064);
            }

            internal bool IsMepConnectorActive(Connector connector)
            {
                MEPConnectorInfo info = Holder0562.Invoke(connector);
                // When the connector has no MEP info, a stored integer decides the result instead
                // of the info's own flag.
                if (info != null)
                {
                    return SelfHolder0583.Invoke(info);
                }
                return ResourceData.ReadInt32(112068) != 0;
            }

            internal bool IsConnectorConnected(Connector connector)
            {
                // IsConnectorIsolated has the same body with another offset, so the two differ
                // only in which 0/1 value of HasNoOrigin they accept.
                return (RevitExtensions2.HasNoOrigin(connector) ? 1 : 0) == ResourceData.ReadInt32(112072);
            }

            internal bool IsPrimaryConnector(Connector connector)
            {
                return (int)SharedHolder04.Invoke(connector) == ResourceData.ReadInt32(112076);
            }

            internal int GetConnectorPriority(Connector connector)
            {
                return StaticHolder1144.Invoke(connector);
            }

            internal bool IsConnectorOfSpecialKind(Connector connector)
            {
                return (int)SharedHolder04.Invoke(connector) == ResourceData.ReadInt32(112096);
            }

            internal bool HasCompatibleConnectors(IList<Connector> connectors)
            {
                // Takes the connectors at two stored indexes, maps each through Slot0202 and
                // Holder033 to an XYZ, and tests the two vectors for parallelism within a stored
                // tolerance.
                XYZ first = Holder033.Invoke(Slot0202.Invoke(DefaultHolder91.Invoke(connectors, ResourceData.ReadInt32(112100))));
                XYZ second = Holder033.Invoke(Slot0202.Invoke(DefaultHolder91.Invoke(connectors, ResourceData.ReadInt32(112104))));
                return RevitExtensions2.IsParallelWithin(first, second, ResourceData.ReadDouble(112108));
            }

            internal bool IsConnectorLinked(Connector connector)
            {
                return (int)SharedHolder04.Invoke(connector) == ResourceData.ReadInt32(112116);
            }

            internal bool IsConnectorIsolated(Connector connector)
            {
                return (RevitExtensions2.HasNoOrigin(connector) ? 1 : 0) == ResourceData.ReadInt32(112120);
            }

            internal bool IsLineHorizontal(Line line)
            {
                // The double is compared with exact equality, with no tolerance applied.
                return Catalog2.Invoke(InstanceHolder05510.Invoke(line)) == ResourceData.ReadDouble(112124);
            }

            internal double GetLineLength(Line line)
            {
                return InstanceHolder09911.Invoke(line);
            }

            internal int GetFabricationServiceRank(FabricationService service)
            {
                return InstanceHolder0249.Invoke(service);
            }

            internal string GetFabricationServiceName(FabricationService service)
            {
                string serviceName = ServiceNameHolder.Invoke(service);
                // The name is fetched a second time here and searched for a resource string; a
                // stored offset is added to the resulting position, which is then passed with the
                // first copy of the name to SingletonHolder1298.
                int start = SignalGrid.Invoke(ServiceNameHolder.Invoke(service), StringResource.ReadString(3637)) + ResourceData.ReadInt32(112132);
                // The result of SingletonHolder1298 goes to SingletonHolder782 together with an
                // empty char array.
                return SingletonHolder782.Invoke(SingletonHolder1298.Invoke(serviceName, start), Array.Empty<char>());
            }

            internal int IdentityInt(int value)
            {
                return value;
            }
        }
    }
}
