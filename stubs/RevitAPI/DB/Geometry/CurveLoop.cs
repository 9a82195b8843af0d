// A stand-in for Revit's API, written from this project's calls; Revit itself can't be had.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    /// <summary>Curves joined end to start; closed when the last ends where the first starts.</summary>
    public class CurveLoop : IEnumerable<Curve>
    {
        private readonly List<Curve> curves = new List<Curve>();

        public static CurveLoop Create(IList<Curve> curves)
        {
            var loop = new CurveLoop();
            foreach (Curve curve in curves)
            {
                loop.Append(curve);
            }

            return loop;
        }

        public void Append(Curve curve)
        {
            if (curves.Count > 0 && !curves[curves.Count - 1].GetEndPoint(1).IsAlmostEqualTo(curve.GetEndPoint(0), 1e-6))
            {
                throw new System.ArgumentException("The curve does not start where the loop ends.");
            }

            curves.Add(curve);
        }

        public void Transform(Transform transform)
        {
            for (int i = 0; i < curves.Count; i++)
            {
                curves[i] = curves[i].CreateTransformed(transform);
            }
        }

        public IEnumerator<Curve> GetEnumerator() => curves.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
