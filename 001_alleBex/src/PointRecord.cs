/*
 * Holds one point as plain data: name, description, layer, three double coordinates and an integer
 * point number. Every property reads and writes its backing field directly with no validation, so
 * null strings and any double, NaN included, are stored as given.
 */
namespace alleBex
{
	internal partial class PointRecord
	{
        public string Name
        {
            get
            {
                return this.name;
            }
            set
            {
                this.name = value;
            }
        }

        public string Description
        {
            get
            {
                return this.description;
            }
            set
            {
                this.description = value;
            }
        }

        public string Layer
        {
            get
            {
                return this.layer;
            }
            set
            {
                this.layer = value;
            }
        }

        /// <summary>
        /// Coordinates stay 0 until set, and nothing enforces units or ranges.
        /// </summary>
        public double X
        {
            get
            {
                return this.x;
            }
            set
            {
                this.x = value;
            }
        }

        public double Y
        {
            get
            {
                return this.y;
            }
            set
            {
                this.y = value;
            }
        }

        public double Z
        {
            get
            {
                return this.z;
            }
            set
            {
                this.z = value;
            }
        }

        /// <summary>
        /// No check for uniqueness or sign is made here, so duplicate and negative numbers are kept
        /// unchanged.
        /// </summary>
        public int PointNumber
        {
            get
            {
                return this.pointNumber;
            }
            set
            {
                this.pointNumber = value;
            }
        }

        private string name;

        private string description;

        private string layer;

		private double x;

		private double y;

		private double z;

		private int pointNumber;
	}
}
