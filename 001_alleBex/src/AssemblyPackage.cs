/*
 * Defines an assembly package whose constructor hands its settings to the base definition and sets
 * a tag from the package path. GetAssemblyNames reports the package names already used in a
 * document by reading the package parameter of every assembly instance.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal sealed class AssemblyPackage : PackageDefinition
    {
        public AssemblyPackage(string name, string number, string description, bool isPrefab, bool autoNumber) : 
            base(name, number, description, isPrefab, autoNumber)
        {
            Tag = Canyon3.Invoke(StringResource.ReadString(207087), Path);
        }

        protected override string Name
        {
            get { return SentinelHolder127.Invoke(); }
        }

        /// <summary>
        /// Get list of identifying object assembly information.
        /// </summary>
        /// <param name="doc">Document.</param>
        /// <returns>List of Assembly Information.</returns>
        public override IEnumerable<string> GetAssemblyNames(Document doc)
        {
            IEnumerable<AssemblyInstance> assemblyInstances = new FilteredElementCollector(doc).OfClass(typeof(AssemblyInstance)).Cast<AssemblyInstance>();
            // Instances with a missing or empty parameter value are dropped, and Distinct leaves
            // each remaining name once.
            return EnumerableExtensions.WhereNotEmpty(assemblyInstances.Select(PackageController.GetPackageParameterValue)).Distinct();
        }
    }
}
