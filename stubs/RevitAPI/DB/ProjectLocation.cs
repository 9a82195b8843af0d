// A stand-in for Revit's API, written from this project's calls; Revit itself can't be had.
namespace Autodesk.Revit.DB
{
    public class BasePoint : Element
    {
        public bool IsShared { get; set; }

        public XYZ Position { get; set; } = XYZ.Zero;
    }

    /// <summary>Where the project sits in shared coordinates: a shift and an angle about Z.</summary>
    public class ProjectLocation : Element
    {
        public ProjectPosition ProjectPosition { get; set; } = new ProjectPosition(0, 0, 0, 0);

        /// <summary>
        /// Both this method and SetProjectPosition ignore point and keep one position for the whole
        /// project, whereas Revit reads and sets the position at the given point.
        /// </summary>
        public ProjectPosition GetProjectPosition(XYZ point) => ProjectPosition;

        public void SetProjectPosition(XYZ point, ProjectPosition position) => ProjectPosition = position;

        /// <summary>Maps project coordinates to shared coordinates.</summary>
        public Transform GetTotalTransform() =>
            Transform.CreateTranslation(new XYZ(ProjectPosition.EastWest, ProjectPosition.NorthSouth, ProjectPosition.Elevation))
                .Multiply(Transform.CreateRotation(XYZ.BasisZ, ProjectPosition.Angle));
    }

    /// <summary>Where the site lies on earth, in radians, and the place's name.</summary>
    public class SiteLocation : Element
    {
        public double Latitude { get; set; }

        public double Longitude { get; set; }

        public double Elevation { get; set; }

        public double TimeZone { get; set; }

        public string PlaceName { get; set; } = string.Empty;
    }

    public class ProjectLocationSet : APIList<ProjectLocation>
    {
        public bool Insert(ProjectLocation item)
        {
            Append(item);
            return true;
        }
    }

    public class ProjectPosition
    {
        public ProjectPosition(double eastWest, double northSouth, double elevation, double angle)
        {
            EastWest = eastWest;
            NorthSouth = northSouth;
            Elevation = elevation;
            Angle = angle;
        }

        public double EastWest { get; set; }

        public double NorthSouth { get; set; }

        public double Elevation { get; set; }

        public double Angle { get; set; }
    }

    public class ProjectInfo : Element
    {
        public string Number { get; set; } = string.Empty;

        public string Address { get; set; } = string.Empty;

        public string Author { get; set; } = string.Empty;

        public string BuildingName { get; set; } = string.Empty;

        public string ClientName { get; set; } = string.Empty;

        public string IssueDate { get; set; } = string.Empty;

        public string OrganizationName { get; set; } = string.Empty;

        public string OrganizationDescription { get; set; } = string.Empty;

        public string Status { get; set; } = string.Empty;
    }
}
