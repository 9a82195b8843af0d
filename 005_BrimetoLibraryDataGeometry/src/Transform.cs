using System;
using System.Globalization;

namespace Brimeto.Library.Data.Geometry
{
    /// <summary>
    /// Stores Transform data in the following format: Origin:VectorX:VectorY:VectorZ:Scale.
    /// </summary>
    public class Transform
    {
        /// <summary>
        /// Differs from the ';' that Vector uses inside its own text, so splitting on ':' never
        /// cuts a vector apart.
        /// </summary>
        private const char Seperator = ':';

        /// <summary>
        /// Initializes a new instance of the Transform class.
        /// </summary>
        public Transform(string transform)
        {
            // A null string throws NullReferenceException here. Example:
            // "0;0;0:1;0;0:0;1;0:0;0;1:2" gives four vectors and scale 2.
            string[] sTransform = transform.Split(Seperator);
            // A missing or extra ':' gives a count other than five and is rejected.
            if ((sTransform == null) || (sTransform.Length != 5))
            {
                throw new InvalidCastException();
            }

            Origin = new Vector(sTransform[0]);
            VectorX = new Vector(sTransform[1]);
            VectorY = new Vector(sTransform[2]);
            VectorZ = new Vector(sTransform[3]);
            // Invariant culture matches the text ToString writes, so saved text reads the same on
            // any machine.
            Scale = double.Parse(sTransform[4], CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Initializes a new instance of the Transform class.
        /// </summary>
        public Transform(Vector origin, Vector vectorX, Vector vectorY, Vector vectorZ)
        {
            Origin = origin;
            VectorX = vectorX;
            VectorY = vectorY;
            VectorZ = vectorZ;
            // Without an explicit scale the frame is unscaled.
            Scale = 1d;
        }

        /// <summary>
        /// Initializes a new instance of the Transform class.
        /// </summary>
        public Transform(Vector origin, Vector vectorX, Vector vectorY, Vector vectorZ, double scale)
            : this(origin, vectorX, vectorY, vectorZ)
        {
            Scale = scale;
        }

        /// <summary>
        /// Gets the Transform's origin.
        /// </summary>
        public Vector Origin { get; set; }

        /// <summary>
        /// Gets the Transform's vector in the x direction.
        /// </summary>
        public Vector VectorX { get; set; }

        /// <summary>
        /// Gets the Transform's vector in the y direction.
        /// </summary>
        public Vector VectorY { get; set; }

        /// <summary>
        /// Gets the Transform's vector in the z direction.
        /// </summary>
        public Vector VectorZ { get; set; }

        /// <summary>
        /// Gets the Transform's scale.
        /// </summary>
        public double Scale { get; set; }

        /// <summary>
        /// Formats the string as Origin:VectorX:VectorY:VectorZ:Scale.
        /// </summary>
        public override string ToString()
        {
            // The "R" format keeps the scale exact, so the string constructor rebuilds an equal
            // value.
            return Origin.ToString() + ":" + VectorX.ToString() + ":" + VectorY.ToString() + ":" + VectorZ.ToString() + ":" + Scale.ToString("R", CultureInfo.InvariantCulture);
        }
    }
}
