// A stand-in for Revit's API, written from this project's calls; Revit itself can't be had.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public class GeometryElement : GeometryObject, IEnumerable<GeometryObject>
    {
        private readonly List<GeometryObject> objects = new List<GeometryObject>();

        public GeometryElement()
        {
        }

        public GeometryElement(IEnumerable<GeometryObject> objects)
        {
            this.objects.AddRange(objects);
        }

        public void Add(GeometryObject geometryObject) => objects.Add(geometryObject);

        public IEnumerator<GeometryObject> GetEnumerator() => objects.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class Options
    {
        public bool ComputeReferences { get; set; }

        public bool IncludeNonVisibleObjects { get; set; }

        public ViewDetailLevel DetailLevel { get; set; } = ViewDetailLevel.Undefined;

        public View View { get; set; }
    }
}
