/*
 * Pairs a Revit element with a point, and uses the element's connectors to derive a line along its
 * straight run up to where that point projects. Equality, hashing, ToString, Clone and Deconstruct
 * follow a value-record pattern that compares Element and Point after checking EqualityContract.
 * GetConnectorLine sorts each connector through the nested ConnectorFilterContext, which holds the
 * caller's id set. It then orients a work line and measures along it. Offsets and flags come from
 * ResourceData reads instead of literals.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;

using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.ApplicationServices;

namespace alleBex
{
    /// <summary>
    /// Both fields are readonly and the properties have only init accessors, so values can be set
    /// only through a constructor or an object initializer.
    /// </summary>
    internal sealed class ElementPoint : IEquatable<ElementPoint>
    {
        private readonly Element element;

        private readonly XYZ point;

        public Element Element
        {
            get => this.element;
            init => this.element = value;
        }

        public XYZ Point
        {
            get => point;
            init => this.point = value;
        }

        /// <summary>
        /// Checked in Equals and mixed into GetHashCode; because the class is sealed, it is the
        /// same Type for every instance.
        /// </summary>
        private Type EqualityContract => typeof(ElementPoint);

        public ElementPoint(Element element, XYZ point)
        {
            this.element = element;
            this.point = point;
        }

        /// <summary>
        /// Copy constructor used by Clone; it copies the two references, so a clone shares the same
        /// Element and XYZ objects.
        /// </summary>
        private ElementPoint(ElementPoint original)
        {
            this.element = original.element;
            this.point = original.point;
        }

        /// <summary>
        /// Returns a bound line along the element's straight run between an evaluated endpoint and
        /// the projection of Point onto it. Returns null when the element has no straight location
        /// curve, has fewer than two connectors, has no connector whose partner is in elementIds or
        /// none whose partner is not, or the projection lands at the reference distance.
        /// </summary>
        public Line GetConnectorLine(HashSet<ElementId> elementIds)
        {
            // Left null and later passed to IsAlmostEqual, so that comparison gets no explicit
            // tolerance.
            double? nullable = default(double?);
            ConnectorFilterContext context = new ConnectorFilterContext();
            context.ElementIds = elementIds;
            LocationCurve locationCurve = this.Element.Location as LocationCurve;
            if (locationCurve != null)
            {
                Line line = locationCurve.Curve as Line;
                if (line != null)
                {
                    Connector[] array = RevitExtensions2.GetConnectors(this.Element, Array.Empty<ConnectorType>()).ToArray();
                    // A null array or fewer than two connectors falls through to the final return
                    // null.
                    if ((array != null ? array.Length : 0) >= 2)
                    {
                        // Splits connectors by whether their connected partner's owner is in
                        // elementIds. The element needs at least one connector of each kind;
                        // without, there is no line.
                        var dictionary = array.ToLookup(context.ContainsConnectorId);
                        // FirstOrDefault on an empty lookup group gives null, which the check
                        // below turns into a null result.
                        Connector connectedConnector = dictionary[true].FirstOrDefault();
                        Connector freeConnector = dictionary[false].FirstOrDefault();
                        if (connectedConnector == null || freeConnector == null)
                        {
                            return null;
                        }
                        bool startsAtOrigin = false;
                        Line workLine = null;
                        Line baseLine = RevitExtensions2.GetLineWithEndpoints(line);
                        // Both connector origins are projected onto the same line from
                        // GetNormalizedLine(baseLine), so their parameters are comparable; for
                        // example, free at 0.2 and connected at 0.8 sets startsAtOrigin to true.
                        double connectedParameter = RevitExtensions2.GetNormalizedLine(baseLine).Project(connectedConnector.Origin).Parameter;
                        startsAtOrigin = RevitExtensions2.GetNormalizedLine(baseLine).Project(freeConnector.Origin).Parameter < connectedParameter;
                        if (startsAtOrigin)
                        {
                            // The free connector projects before the connected one, so the work
                            // line is built from the original location line.
                            workLine = RevitExtensions2.GetNormalizedLine(line);
                        }
                        else
                        {
                            (XYZ, XYZ) endPoints = RevitExtensions2.GetEndpoints(baseLine);
                            // Here the free connector projects at or after the connected one, so
                            // baseLine's endpoints are swapped before normalizing, which puts the
                            // free side first.
                            workLine = RevitExtensions2.GetNormalizedLine(Line.CreateBound(endPoints.Item2, endPoints.Item1));
                        }
                        // The second Evaluate argument is a ResourceData flag that tells Revit
                        // whether the parameter is treated as normalized.
                        double parameter = workLine.Project(this.Point).Parameter;
                        XYZ projectedPoint = workLine.Evaluate(parameter, ResourceData.ReadInt32(31416) != 0);
                        // The reference point on the work line uses a parameter and a normalized
                        // flag that are both read from ResourceData.
                        XYZ originPoint = workLine.Evaluate(ResourceData.ReadDouble(31420), ResourceData.ReadInt32(31428) != 0);
                        double distance = projectedPoint.DistanceTo(originPoint);
                        double referenceDistance = ResourceData.ReadDouble(31432);
                        nullable = default(double?);
                        if (NumericExtensions.IsAlmostEqual(distance, referenceDistance, nullable))
                        {
                            return null;
                        }
                        // The direction follows startsAtOrigin: true gives originPoint to
                        // projectedPoint, and false gives projectedPoint to originPoint.
                        return Line.CreateBound(startsAtOrigin ? originPoint : projectedPoint, startsAtOrigin ? projectedPoint : originPoint);
                    }
                }
            }
            // Reached when Location is not a LocationCurve or when its curve is not a Line.
            return null;
        }

        /// <summary>
        /// Produces text such as "ElementIdWithInsertionPointOnSFC { Element = …, Point = … }".
        /// </summary>
        public override string ToString()
        {
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("ElementIdWithInsertionPointOnSFC");
            stringBuilder.Append(" { ");
            // PrintMembers always returns true, so a space always comes before the closing brace.
            if (PrintMembers(stringBuilder))
            {
                stringBuilder.Append(" ");
            }
            stringBuilder.Append("}");
            return stringBuilder.ToString();
        }

        private bool PrintMembers(StringBuilder builder)
        {
            // Throws InsufficientExecutionStackException when the stack is nearly exhausted,
            // before appending members whose ToString calls could nest deeply.
            RuntimeHelpers.EnsureSufficientExecutionStack();
            bool result = true;
            builder.Append("Element");
            builder.Append(" = ");
            // Append(object) uses the object's ToString, and a null Element appends nothing.
            builder.Append(this.Element);
            builder.Append(", ");
            builder.Append("Point");
            builder.Append(" = ");
            builder.Append(this.Point);
            return result;
        }

        public static bool operator !=(ElementPoint left, ElementPoint right)
        {
            return !(left == right);
        }

        /// <summary>
        /// The same reference or two nulls gives true, and a null left with a non-null right gives
        /// false; otherwise Equals decides, and it also returns false for a null right.
        /// </summary>
        public static bool operator ==(ElementPoint left, ElementPoint right)
        {
            if (!ReferenceEquals(left, right))
            {
                if ((object)left != null)
                {
                    return left.Equals(right);
                }
                return false;
            }
            return true;
        }

        public override int GetHashCode()
        {
            // Folds the EqualityContract, element and point hashes together with the multiplier
            // -1521134295; null fields hash to 0 through EqualityComparer.Default, so instances
            // that Equals treats as equal get equal codes.
            return (EqualityComparer<Type>.Default.GetHashCode(EqualityContract) * -1521134295 + EqualityComparer<Element>.Default.GetHashCode(this.element)) * -1521134295 + EqualityComparer<XYZ>.Default.GetHashCode(this.point);
        }

        public override bool Equals(object obj)
        {
            return this.Equals(obj as ElementPoint);
        }

        public bool Equals(ElementPoint other)
        {
            if (!ReferenceEquals(this, other))
            {
                if ((object)other != null && EqualityContract == other.EqualityContract)
                {
                    // Element and XYZ are compared with their default comparers, which use each
                    // type's own Equals.
                    if (EqualityComparer<Element>.Default.Equals(this.element, other.element))
                    {
                        return EqualityComparer<XYZ>.Default.Equals(this.point, other.point);
                    }
                }
                return false;
            }
            return true;
        }

        public ElementPoint Clone()
        {
            return new ElementPoint(this);
        }

        /// <summary>
        /// Enables syntax such as var (element, point) = elementPoint, reading through the
        /// properties.
        /// </summary>
        public void Deconstruct(out Element element, out XYZ point)
        {
            element = this.Element;
            point = this.Point;
        }

        /// <summary>
        /// Carries the id set into the ToLookup key selector in GetConnectorLine.
        /// </summary>
        private sealed class ConnectorFilterContext
        {
            public HashSet<ElementId> ElementIds;

            public ConnectorFilterContext()
            {
            }

            /// <summary>
            /// True when the owner of the connector's connected partner has an id in ElementIds.
            /// </summary>
            internal bool ContainsConnectorId(Connector connector)
            {
                HashSet<ElementId> ids = ElementIds;
                Connector connected = RevitExtensions2.FindConnectedConnector(connector);
                ElementId id;
                if ((object)connected == null)
                {
                    // An unconnected connector maps to id -1, the invalid id, so it counts as free
                    // unless the set contains that id.
                    id = new ElementId(-1);
                }
                else
                {
                    id = connected.Owner.Id;
                }
                // ElementIds must be non-null here; GetConnectorLine assigns the caller's set
                // before any call.
                return ids.Contains(id);
            }
        }
    }
}
