using System;
using System.Globalization;

namespace Brimeto.Library.Data.Geometry
{
    /// <summary>
    /// Stores Vector data.
    /// </summary>
    public class Vector
    {
        /// <summary>
        /// Must differ from Transform's ':' so a vector's text can sit inside a transform's text.
        /// </summary>
        private const char Seperator = ';';

        /// <summary>
        /// Initializes a new instance of the Vector class.
        /// </summary>
        public Vector(string vector)
        {
            // A null string throws NullReferenceException here. Example: "1.5;-2;0" gives X 1.5, Y
            // -2, Z 0.
            string[] sVector = vector.Split(Seperator);

            // Exactly three parts are required; "1;2" or "1;2;3;4" throws.
            if ((sVector == null) || (sVector.Length != 3))
            {
                throw new InvalidCastException();
            }

            // Invariant culture keeps '.' as the decimal mark whatever the machine's locale,
            // matching ToString. A malformed number throws FormatException.
            X = double.Parse(sVector[0], CultureInfo.InvariantCulture);
            Y = double.Parse(sVector[1], CultureInfo.InvariantCulture);
            Z = double.Parse(sVector[2], CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Initializes a new instance of the Vector class.
        /// </summary>
        public Vector(double x, double y, double z)
        {
            this.X = x;
            this.Y = y;
            this.Z = z;
        }

        /// <summary>
        /// Gets the Zero vector.
        /// </summary>
        public static Vector Zero = new Vector(0.0, 0.0, 0.0);

        /// <summary>
        /// Gets the XAxis vector.
        /// </summary>
        public static Vector XAxis = new Vector(1.0, 0.0, 0.0);

        /// <summary>
        /// Gets the YAxis vector.
        /// </summary>
        public static Vector YAxis = new Vector(0.0, 1.0, 0.0);

        /// <summary>
        /// Gets the ZAxis vector.
        /// </summary>
        public static Vector ZAxis = new Vector(0.0, 0.0, 1.0);

        /// <summary>
        /// Gets the x portion of the vector.
        /// </summary>
        public double X { get; set; }

        /// <summary>
        /// Gets the y portion of the vector.
        /// </summary>
        public double Y { get; set; }

        /// <summary>
        /// Gets the z portion of the vector.
        /// </summary>
        public double Z { get; set; }

        /// <summary>
        /// Formats the string as x;y;z.
        /// </summary>
        public override string ToString()
        {
            // "R" keeps each double exact so parsing this text gives back the same components.
            return X.ToString("R", CultureInfo.InvariantCulture) + Seperator + Y.ToString("R", CultureInfo.InvariantCulture) + Seperator + Z.ToString("R", CultureInfo.InvariantCulture);
        }
    }
}
