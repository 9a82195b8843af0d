using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal sealed partial class AssignLocationCommand
    {
        internal sealed partial class ElementNode
        {
            /// <summary>
            /// Writes the names of the locations this one lies in to its parameter; with an id set
            /// given, only a location of the set is written.
            /// </summary>
            internal void SetParameterValue(string parameterName, HashSet<ElementId> elementIds)
            {
                if (elementIds != null && !elementIds.Contains(Instance.Id))
                {
                    return;
                }

                RevitExtensions2.SetParameterValue(Instance, parameterName, string.Join(NameSeparator, Parents.Select(parent => parent.Name)), true);
            }
        }
    }
}
