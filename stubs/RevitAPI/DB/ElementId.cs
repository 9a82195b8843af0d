// A stand-in for Revit's API, written from this project's calls; Revit itself can't be had.
using System;

namespace Autodesk.Revit.DB
{
    public class ElementId : IEquatable<ElementId>, IComparable<ElementId>
    {
        public ElementId(int id)
        {
            Value = id;
        }

        public ElementId(long id)
        {
            Value = id;
        }

        public ElementId(BuiltInCategory category)
        {
            Value = (long)category;
        }

        public ElementId(BuiltInParameter parameter)
        {
            Value = (long)parameter;
        }

        public static ElementId InvalidElementId { get; } = new ElementId(-1);

        public long Value { get; }

        public int IntegerValue => (int)Value;

        public int Compare(ElementId id) => CompareTo(id);

        public int CompareTo(ElementId other) => other is null ? 1 : Value.CompareTo(other.Value);

        public bool Equals(ElementId other) => !(other is null) && Value == other.Value;

        public override bool Equals(object obj) => Equals(obj as ElementId);

        public override int GetHashCode() => Value.GetHashCode();

        public override string ToString() => Value.ToString();

        public static bool operator ==(ElementId a, ElementId b) => a is null ? b is null : a.Equals(b);

        public static bool operator !=(ElementId a, ElementId b) => !(a == b);

        public static bool operator <(ElementId a, ElementId b) => a.CompareTo(b) < 0;

        public static bool operator >(ElementId a, ElementId b) => a.CompareTo(b) > 0;
    }
}
