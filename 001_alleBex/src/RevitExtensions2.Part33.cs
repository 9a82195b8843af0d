/*
 * Private helper classes for the partial class RevitExtensions2. Each one keeps in public fields
 * the values that a single predicate or selector method needs, so the method can be handed to LINQ
 * operators such as First, Any, Where and Select. The caller must assign those fields before the
 * method runs, because none of the methods check them for null. The classes cover four areas:
 * matching elements by id, comparing connectors and conduit sizes, resolving condition names and
 * indices on fabrication service buttons, and locating elements or their geometry within a view.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Electrical;
using beldaTra.Common;

namespace alleBex
{
    internal static partial class RevitExtensions2
    {
        private sealed partial class RemainingElements
        {
            /// <summary>
            /// Builds a matcher for the given element and returns the first entry in Elements that
            /// HaveSameId reports as equal to it. First throws InvalidOperationException when
            /// nothing matches, so callers must know the element is present.
            /// </summary>
            internal Element FindFirstMatch(Element element) { ElementMatcher2 matcher = new ElementMatcher2();
                matcher.TargetElement = element;
                return Elements.First(matcher.MatchesElement); }
            
            /// <summary>
            /// Removes the element from Elements, so later FindFirstMatch calls search only what
            /// remains.
            /// </summary>
            internal void TrackElement(Element element) { Elements.Remove(element); }
        }
        
        /// <summary>
        /// Pairs a set of element ids used for membership tests with a PathFinder used to look up
        /// runs. Both fields must be set before either method is called.
        /// </summary>
        private sealed class ConnectedSet
        {
            public HashSet<ElementId> ElementIds;
            public PathFinder Lookup;
            
            internal bool ContainsElementId(Element element) { return this.ElementIds.Contains(element.Id); }
            
            /// <summary>
            /// Delegates to Lookup.GetOrCreateRun with the element's id, so repeated calls for the
            /// same id go through whatever reuse that method provides.
            /// </summary>
            internal ConnectedElementSet LookupById(Element element) { return this.Lookup.GetOrCreateRun(element.Id); }
        }
        
        private sealed class ElementMatcher2
        {
            public Element TargetElement;
            
            internal bool MatchesElement(Element candidate) { return RevitExtensions2.HaveSameId(candidate, this.TargetElement); }
        }
        
        private sealed class ConduitSizeMatcher
        {
            public Element TargetElement;
            
            /// <summary>
            /// Reads a built-in parameter from TargetElement as a string, choosing the parameter by
            /// a number held in ResourceData. The result is true only when that string contains the
            /// pair's key. A missing parameter or a null string gives a null bool?, which
            /// GetValueOrDefault turns into false. For example, a key "20" against the value "20
            /// mm" returns true, because string.Contains compares ordinally and case-sensitively.
            /// </summary>
            internal bool MatchesConduitSize(KeyValuePair<string, ConduitSizes> pair) {
                Parameter parameter = RevitExtensions2.GetParameter(this.TargetElement, (BuiltInParameter)ResourceData.ReadInt32(112248));
                
                bool? result;
                bool? matches;
                if ((parameter == null)) {
                    result = null;
                    return result.GetValueOrDefault();
                }
                else {
                    string value = parameter.AsString();
                    if ((value == null)) {
                        result = null;
                        return result.GetValueOrDefault();
                    }
                    else  {
                        matches = value.Contains(pair.Key);
                    }
                } 
                
                result = matches;
                return result.GetValueOrDefault();
            }
        }
        
        private sealed class ConduitSizeFilter
        {
            public double Diameter;
            public Document Document;
            
            /// <summary>
            /// Compares the two diameters by their formatted ConduitSize text in the document's
            /// units, not as raw doubles. Any two values that format to the same displayed string
            /// therefore count as compatible.
            /// </summary>
            internal bool IsCompatible(ConduitSize size) { return RevitExtensions2.FormatLength(size.NominalDiameter, this.Document, UnitCategory.ConduitSize, ResourceData.ReadInt32(112252) != 0)
                            == RevitExtensions2.FormatLength(this.Diameter, this.Document, UnitCategory.ConduitSize, ResourceData.ReadInt32(112256) != 0); }
        }
        
        private sealed class MeasureResult
        {
            public double Distance;
            
            public Connector FirstConnector;
            
            public Connector SecondConnector;
            
            /// <summary>
            /// Stores the straight-line distance between the two connector origins. For example,
            /// origins (0,0,0) and (3,4,0) give a Distance of 5. Both connectors must be assigned
            /// first.
            /// </summary>
            internal void ComputeDistance() { this.Distance = (this.FirstConnector.Origin - this.SecondConnector.Origin).GetLength(); }
        }
        
        private sealed class SortedConnectorState
        {
            public Connector[] Connectors;
            
            /// <summary>
            /// True when any entry in Connectors passes ConnectorPredicate.IsOtherConnector against
            /// the given connector. An empty array gives false.
            /// </summary>
            internal bool ContainsConnector(Connector connector) { RevitExtensions2.ConnectorPredicate predicate = new RevitExtensions2.ConnectorPredicate();
                predicate.Connector = connector;
                return this.Connectors.Any(predicate.IsOtherConnector); }
        }
        
        private sealed class FirstMatchHolder
        {
            public Connector OtherConnector;
            
            /// <summary>
            /// When the connector is a different instance from OtherConnector (by the != operator),
            /// the two origins are tested with IsParallelWithin using a tolerance read from
            /// ResourceData. When it is the same instance, the result is a fixed flag read from
            /// ResourceData.
            /// </summary>
            internal bool IsDifferentConnector(Connector connector) { if ((connector != this.OtherConnector)) {
                    return RevitExtensions2.IsParallelWithin(AbstractConnectorExtensions.OriginAllowNull(connector).Value, AbstractConnectorExtensions.OriginAllowNull(this.OtherConnector).Value, ResourceData.ReadDouble(112260));
                }
                return ResourceData.ReadInt32(112268) != 0; }
        }
        
        private sealed class ConnectorPredicate
        {
            public Connector Connector;
            
            /// <summary>
            /// Has the same shape as FirstMatchHolder.IsDifferentConnector, but the stored
            /// connector's origin is passed first and the tolerance comes from a different
            /// ResourceData entry.
            /// </summary>
            internal bool IsOtherConnector(Connector other) { if ((other != this.Connector)) {
                    return RevitExtensions2.IsParallelWithin(AbstractConnectorExtensions.OriginAllowNull(this.Connector).Value, AbstractConnectorExtensions.OriginAllowNull(other).Value, ResourceData.ReadDouble(112272));
                }
                return ResourceData.ReadInt32(112280) != 0; }
        }
        
        private sealed class ConnectorFilter
        {
            public Connector FirstConnector;
            
            public Connector SecondConnector;
            
            /// <summary>
            /// Compares connectors by Id, not by reference. A connector whose Id equals
            /// FirstConnector's returns a stored flag. Any other connector is reduced to 1 or 0
            /// depending on whether it is SecondConnector, and that number is compared with a
            /// stored integer.
            /// </summary>
            internal bool IsOnSameEnd(Connector connector) { if (connector.Id != this.FirstConnector.Id) {
                    return (connector.Id == this.SecondConnector.Id ? 1 : 0) == ResourceData.ReadInt32(112284);
                }
                return ResourceData.ReadInt32(112288) != 0; }
        }
        
        private sealed class ConnectorMatcher
        {
            public Connector ReferenceConnector;
            
            /// <summary>
            /// Maps an Id match with ReferenceConnector to 1 or 0 and compares the result with a
            /// stored integer, so the same method can select either the matching connector or the
            /// others.
            /// </summary>
            internal bool MatchesEndOfReference(Connector connector) { return (connector.Id == this.ReferenceConnector.Id ? 1 : 0) == ResourceData.ReadInt32(112292); }
        }
        
        private sealed class ConnectorIdHolder
        {
            public XYZ Point;
            
            /// <summary>
            /// Tests the connector's origin against Point with AngleWithin, using a tolerance read
            /// from ResourceData.
            /// </summary>
            internal bool IsAtPoint(Connector connector) { return RevitExtensions2.AngleWithin(AbstractConnectorExtensions.OriginAllowNull(connector).Value, this.Point, ResourceData.ReadDouble(112296)); }
        }
        
        private sealed class ElementMatcher
        {
            public Element Owner;
            
            /// <summary>
            /// A null connector, one with no connected connector, or one whose connected connector
            /// has no owner all produce a null id. The static Equals then returns false against
            /// Owner.Id, which must be non-null.
            /// </summary>
            internal bool IsOwnedBy(Connector connector) { ElementId ownerId = (connector == null) 
                            ? null 
                            : RevitExtensions2.FindConnectedConnector(connector)?.Owner?.Id;
                return Equals(ownerId, Owner.Id); }
        }
        
        private sealed class ServiceLabelContext
        {
            public FabricationServiceButton Button;
            
            internal bool HasCondition(int index) { return this.Button.IsValidConditionIndex(index); }
        }
        
        private sealed class ServiceNamesContext
        {
            public Toggle Settings;
            
            /// <summary>
            /// When ConditionCount equals a stored count, the result is a single label built by
            /// GetConditionLabel with Settings. Otherwise ConditionCount consecutive indices,
            /// starting at a stored value, are filtered by IsValidConditionIndex and mapped to
            /// condition names.
            /// </summary>
            internal IEnumerable<string> GetConditionNames(FabricationServiceButton button) { RevitExtensions2.ButtonConditionMatcher matcher = new RevitExtensions2.ButtonConditionMatcher();
                matcher.Button = button;
                if ((matcher.Button.ConditionCount == ResourceData.ReadInt32(112304))) {
                    return EnumerableExtensions.ToSingleItemEnumerable<string>(
                            RevitExtensions2.GetConditionLabel(matcher.Button, this.Settings));
                }
                return Enumerable.Range(ResourceData.ReadInt32(112308), matcher.Button.ConditionCount)
                            .Where(matcher.IsConditionActive)
                            .Select(matcher.Button.GetConditionName); }
        }
        
        private sealed class ButtonConditionMatcher
        {
            public FabricationServiceButton Button;
            
            internal bool IsConditionActive(int index) { return this.Button.IsValidConditionIndex(index); }
        }
        
        private sealed class ServiceButtonContext
        {
            public Toggle Settings;
            
            public string ConditionName;
            
            /// <summary>
            /// In the stored-count case, the button is returned only if its label starts with
            /// ConditionName (ordinal), always paired with a stored index; otherwise null is
            /// returned with that index. In the other case, the first valid index whose name starts
            /// with ConditionName is returned. If none qualifies, FirstOrDefault yields the default
            /// tuple (null, 0).
            /// </summary>
            internal System.ValueTuple<FabricationServiceButton, int> FindButtonCondition(FabricationServiceButton button) { RevitExtensions2.ButtonConditionContext context = new RevitExtensions2.ButtonConditionContext();
                context.Parent = this;
                context.Button = button;
                if ((context.Button.ConditionCount == ResourceData.ReadInt32(112312))) {
                    return new ValueTuple<FabricationServiceButton, int>(
                                StringExtensions.StartsWithOrdinal(RevitExtensions2.GetConditionLabel(context.Button, this.Settings), this.ConditionName) 
                                ? context.Button 
                                : null, ResourceData.ReadInt32(112316));
                }
                return Enumerable.Range(ResourceData.ReadInt32(112320), context.Button.ConditionCount)
                            .Where(context.IsActive)
                            .Where(context.MatchesConditionName)
                            .Select(context.ToTuple)
                            .FirstOrDefault(); }
        }
        
        /// <summary>
        /// Holds a reference to its ServiceButtonContext, so ConditionName is read from the parent
        /// each time a filter runs.
        /// </summary>
        private sealed class ButtonConditionContext
        {
            public FabricationServiceButton Button;
            
            public RevitExtensions2.ServiceButtonContext Parent;
            
            internal bool IsActive(int index) { return this.Button.IsValidConditionIndex(index); }
            
            internal bool MatchesConditionName(int index) { return StringExtensions.StartsWithOrdinal(this.Button.GetConditionName(index), this.Parent.ConditionName); }
            
            internal System.ValueTuple<FabricationServiceButton, int> ToTuple(int index) { return new ValueTuple<FabricationServiceButton, int>(this.Button, index); }
        }
        
        private sealed class DimensionLookupContext
        {
            public int Index;
            
            /// <summary>
            /// Builds the expected prefix from a stored string plus one character, whose code is a
            /// stored base number offset by Index. For example, Index 2 gives the character two
            /// code points past that base. Convert.ToChar throws OverflowException when the sum
            /// falls outside the char range.
            /// </summary>
            internal bool MatchesDimensionName(FabricationDimensionDefinition definition) { string name = definition.Name;
                string prefix = StringResource.ReadString(383146);
                char letter = Convert.ToChar(ResourceData.ReadInt32(112324) + this.Index);
                return StringExtensions.StartsWithOrdinal(name, prefix + letter.ToString()); }
        }
        
        private sealed class ElementLocationResolver
        {
            public View View;
            
            /// <summary>
            /// Returns the center of the element's bounding box as computed for View, as given by
            /// GetBoxCenter.
            /// </summary>
            internal XYZ GetElementLocation(Element element) { return RevitExtensions2.GetBoxCenter(element.get_BoundingBox(this.View)); }
        }
        
        private sealed class ViewContext
        {
            public View View;
            
            /// <summary>
            /// Passes the element and View to GetVisibleGeometry, together with a flag read from
            /// ResourceData.
            /// </summary>
            internal ElementGeometry GetElementGeometry(Element element) { return RevitExtensions2.GetVisibleGeometry(element, this.View, ResourceData.ReadInt32(112328) != 0); }
        }
    }
}
