using System.Text.RegularExpressions;
using Autodesk.Revit.DB;
using alleBex.Core.Revit.Points.Forms;

namespace alleBex
{
    internal partial class PointRecord
    {
        private static readonly Regex InvalidNameCharacters = new Regex("[\\x00-\\x1F,;\"]");

        public PointRecord()
        {
        }

        /// <summary>
        /// The record of a point manager row: its number, description, layer, type and shown
        /// coordinates.
        /// </summary>
        public PointRecord(PointManagerData point)
        {
            Name = point.Number;
            Description = point.Description;
            Layer = point.Layer;
            Type = point.TypeName;
            X = point.X;
            Y = point.Y;
            Z = point.Z;
        }

        /// <summary>
        /// The name of the point's type.
        /// </summary>
        public string Type { get; set; }

        /// <summary>
        /// The element the record stands for; none for a plain record.
        /// </summary>
        internal virtual Element Element => null;

        /// <summary>
        /// The point in model coordinates.
        /// </summary>
        internal virtual XYZ GetPoint() => new XYZ(X, Y, Z);

        /// <summary>
        /// The name without the characters a point file cannot hold (control characters, field
        /// separators and quotes); null for a record without a name.
        /// </summary>
        public string DataValueWithoutCharsRegexFilter => Name == null ? null : InvalidNameCharacters.Replace(Name, string.Empty);
    }
}
