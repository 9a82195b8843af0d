using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    /// <summary>
    /// A package of assemblies as chosen in the package dialog: its name and running number, the
    /// title block its sheet gets, and whether that sheet is made and opened.
    /// </summary>
    internal abstract class PackageDefinition
    {
        protected PackageDefinition(string name, string number, string description, bool isPrefab, bool autoNumber)
        {
            BaseName = (name ?? string.Empty).Trim();
            Number = (number ?? string.Empty).Trim();
            Description = description ?? string.Empty;
            IsPrefab = isPrefab;
            AutoNumber = autoNumber;
        }

        /// <summary>
        /// The kind of package, as shown to the user.
        /// </summary>
        protected abstract string Name { get; }

        /// <summary>
        /// The name typed for the package, without its number.
        /// </summary>
        public string BaseName { get; }

        /// <summary>
        /// The running number of the package; its digits are counted up by <see cref="IncrementNumber"/>.
        /// </summary>
        public string Number { get; private set; }

        /// <summary>
        /// The title block family of the package's sheet.
        /// </summary>
        public string Description { get; }

        /// <summary>
        /// Whether a sheet is made for the package.
        /// </summary>
        public bool IsPrefab { get; }

        /// <summary>
        /// Whether the package's sheet is opened once it is made.
        /// </summary>
        public bool AutoNumber { get; }

        /// <summary>
        /// The name and number together: the value the package's members carry.
        /// </summary>
        public string Path => BaseName + Number;

        /// <summary>
        /// The marked form of the name, set by the package kind.
        /// </summary>
        public string Tag { get; protected set; }

        public string FullName => Path;

        public bool RenameSheets => IsPrefab;

        public string SheetName => Description;

        /// <summary>
        /// The title block type of the package's sheet: the family's first type is used.
        /// </summary>
        public string ExcludedParameter => null;

        public bool OpenCreatedSheet => AutoNumber;

        /// <summary>
        /// Whether the views on the package sheets get their view templates, as the sheet command
        /// is set up.
        /// </summary>
        public bool AssignViewTemplates => SheetSpoolCommand.GetAssignTemplateSetting?.Invoke() ?? false;

        /// <summary>
        /// The package name with its parameter tokens replaced by the values of the package's
        /// elements.
        /// </summary>
        public string ResolveStatus(IEnumerable<Element> elements, string name)
        {
            return RevitExtensions2.JoinParameterValues(elements, name ?? string.Empty);
        }

        /// <summary>
        /// The names the packages of the document already use.
        /// </summary>
        public abstract IEnumerable<string> GetAssemblyNames(Document doc);

        /// <summary>
        /// Counts the trailing digits of the number up by one, keeping their width; a number
        /// without digits gets a 1 appended.
        /// </summary>
        public void IncrementNumber() => Number = StringExtensions.PadLeftWithSpaces(Number);

        /// <summary>
        /// The name itself when no package of the assemblies' document uses it yet; otherwise the
        /// name with the first free counter appended.
        /// </summary>
        public string GetUniquePackageName(IEnumerable<AssemblyInstance> assemblies, string name)
        {
            Document document = assemblies.Select(assembly => assembly.Document).FirstOrDefault();
            if (document == null)
            {
                return name;
            }

            HashSet<string> used = new HashSet<string>(GetAssemblyNames(document));
            string unique = name;
            for (int counter = 2; used.Contains(unique); counter++)
            {
                unique = name + "-" + counter;
            }
            return unique;
        }
    }
}
