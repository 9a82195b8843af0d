// A stand-in for Revit's API (RevitAPIUI), written from this project's calls; Revit itself can't be had.
using System;

namespace Autodesk.Revit.UI
{
    /// <summary>Names a dockable pane by a Guid; two ids with the same Guid are the same id.</summary>
    public class DockablePaneId : IEquatable<DockablePaneId>
    {
        public DockablePaneId(Guid guid)
        {
            Guid = guid;
        }

        public Guid Guid { get; }

        public bool Equals(DockablePaneId other) => !(other is null) && Guid == other.Guid;

        public override bool Equals(object obj) => Equals(obj as DockablePaneId);

        public override int GetHashCode() => Guid.GetHashCode();

        public override string ToString() => Guid.ToString();

        public static bool operator ==(DockablePaneId a, DockablePaneId b) => a is null ? b is null : a.Equals(b);

        public static bool operator !=(DockablePaneId a, DockablePaneId b) => !(a == b);
    }
}
