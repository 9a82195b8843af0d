using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using alleBex.Core.Revit.Framework;
using Talnelia.Autodesk.Revit.PublicDefinitions;

namespace alleBex
{
    /// <summary>
    /// Reads and writes the status of a spool, kept in the status parameter the add-in is set up
    /// with.
    /// </summary>
    internal static class SpoolStatusExtensions
    {
        /// <summary>
        /// The spool's status; null when the spool has none.
        /// </summary>
        public static string TrackerStatus(this AssemblyInstance spool)
        {
            return RevitExtensions2.GetParameterValueOrDefault<string>(spool, ApplicationBase.Value237701, null, ParameterScope.Instance);
        }

        /// <summary>
        /// Writes the status to the spool and to the given elements; without elements, to the
        /// spool's members as well unless includeMembers is false.
        /// </summary>
        public static void SetTrackerStatus(this AssemblyInstance spool, string status, bool? includeMembers = null, IEnumerable<Element> elements = null)
        {
            IEnumerable<Element> targets = elements ?? (includeMembers == false ? Enumerable.Empty<Element>() : RevitExtensions2.GetAssemblyMembers(spool));
            foreach (Element element in EnumerableExtensions.AppendItem(targets, (Element)spool))
            {
                RevitExtensions2.SetParameterValue(element, ApplicationBase.Value237701, status, true, ParameterScope.Instance);
            }
        }
    }
}
