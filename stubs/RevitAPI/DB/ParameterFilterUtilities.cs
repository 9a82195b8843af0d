// A stand-in for Revit's API, written from this project's calls; Revit itself can't be had.
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    /// <summary>Which parameters filters can test for given categories.</summary>
    public static class ParameterFilterUtilities
    {
        /// <summary>
        /// The parameters that every one of the categories has: the ids of the parameters held by the
        /// document's elements (types included) of each category, kept where all the categories have them.
        /// </summary>
        public static ICollection<ElementId> GetFilterableParametersInCommon(Document document, ICollection<ElementId> categories)
        {
            HashSet<ElementId> common = null;
            foreach (ElementId categoryId in categories)
            {
                var ids = new HashSet<ElementId>(document.Elements
                    .Where(element => element.Category != null && element.Category.Id == categoryId)
                    .SelectMany(element => element.Parameters.Cast<Parameter>())
                    .Select(parameter => parameter.Id)
                    .Where(id => id != ElementId.InvalidElementId));
                if (common == null)
                {
                    common = ids;
                }
                else
                {
                    common.IntersectWith(ids);
                }
            }

            return common?.ToList() ?? new List<ElementId>();
        }
    }
}
