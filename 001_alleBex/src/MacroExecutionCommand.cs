/*
 * Revit external command that opens the MacroExecutionData configuration form, plus static helpers
 * that list and find Revit macros. GetModules sits under both helpers: it chooses a MacroLevel
 * from the macro source, fetches modules either through the document or through a loader, and
 * keeps only the modules at that level. GetMacroNames turns every macro into a name joined from
 * its module name, a separator and its own name, then sorts the names. FindMacro splits a name
 * into parts and matches the module part first, then the macro part.
 */
using System.Linq;
using System.ComponentModel;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using System.Collections.Generic;

using Autodesk.Revit.UI;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Macros;
using Autodesk.Revit.Attributes;

using alleBex.Core.Revit.ParameterSync;


namespace alleBex {
    [Regeneration(RegenerationOption.Manual), Transaction(TransactionMode.Manual)]
    internal sealed class MacroExecutionCommand : ExternalCommandBase {

        protected override string DisplayName {
            get { return InstanceHolder12614.Invoke(); }
        }

        protected override string ButtonText {
            get { return ServiceHolder104.Invoke(); }
        }


        private static string helpLinkUrl;


        internal static string HelpLinkUrl {

            get { return helpLinkUrl; }

            set { helpLinkUrl = value; }

        }


        protected override Result ExecuteCommand(ExternalCommandData commandData, ref string message, ElementSet elements) {

            // Called with this instance before the form opens, mirroring ColorizerCommand.
            MacroCommandContext.Invoke(this);

            // The DialogResult is not read afterwards; the return value does not depend on it.
            DialogResult dialogResult = RevitConfigurationExtensions.ShowConfigurationForm<MacroExecutionData>(StaticHolder274.Get(StaticHolder1164.Get(SingletonHolder114.Get(commandData))));

            return (Result)ResourceData.ReadInt32(48216);

        }


        /// <summary>
        /// The query is lazy, so modules are fetched and filtered each time the result is
        /// enumerated, not when the method is called.
        /// </summary>
        private static IEnumerable<MacroModule> GetModules(ParameterSyncDataRule.MacroSources source, Document document) {

            // The Application source maps to one MacroLevel and every other source to the other.
            MacroLevel level = (source != ParameterSyncDataRule.MacroSources.Application) ? (MacroLevel)ResourceData.ReadInt32(48220) : (MacroLevel)ResourceData.ReadInt32(48224);

            // Compares the source's integer value with a stored one: on a match modules come from
            // the document, otherwise through ModuleLoader, and the document is not used.
            IEnumerable<MacroModule> modules = ((int)source == ResourceData.ReadInt32(48228)) ? StaticHolder1143.Invoke(document) : ModuleLoader.Invoke(InstanceHolder12618.Invoke());

            // Drops modules whose level differs from the one chosen above, so a source never
            // returns modules of the other level.
            return modules.Where(module => ServiceHolder1022.Get(module) == level);

        }



        /// <summary>
        /// Returns an empty sequence when no module matches; the sort uses the default string
        /// comparer, which depends on the current culture.
        /// </summary>
        internal static IEnumerable<string> GetMacroNames(ParameterSyncDataRule.MacroSources source, Document document) {

            IEnumerable<MacroModule> modules = GetModules(source, document);

            // Each macro gives one entry made from its module name, a separator string and the
            // macro's own name.
            return modules.SelectMany(module => module.Select(macro => SingletonHolder055.Invoke(SelfHolder057.Get(module), StringResource.ReadString(105865), SharedHolder1172.Get(macro)))).OrderBy(name => name);

        }


        /// <summary>
        /// Returns null when the name does not split into exactly the expected number of parts, or
        /// when no module and macro match those parts.
        /// </summary>
        internal static Macro FindMacro(ParameterSyncDataRule.MacroSources source, Document document, string macroName) {

            string[] nameParts;

            if (macroName != null) {

                // Both the separator array's length and the character placed in it come from
                // stored values.
                char[] separators = CharArrayFactory.CreateArray(ResourceData.ReadInt32(48232));

                separators[ResourceData.ReadInt32(48236)] = (char)ResourceData.ReadInt32(48240);

                nameParts = SingletonHolder1058.Invoke(macroName, separators);

            } else {

                // A null name falls back to a fixed array, so it goes through the same length
                // check below instead of throwing.
                nameParts = StringArrayHolder.Strings;

            }

            // This check runs before the index reads below, which use stored indices that must lie
            // inside the checked length.
            if ((nameParts == null) || ((int)StringArrayLengthReader.GetLength(nameParts) != ResourceData.ReadInt32(48244))) {

                return null;

            }

            // The module part picks out candidate modules; the lambda keeps a reference to
            // nameParts, which is read again each time the query is enumerated.
            IEnumerable<MacroModule> modules = GetModules(source, document).Where(module => SingletonHolder0136.Invoke(SelfHolder057.Get(module), nameParts[ResourceData.ReadInt32(108244)]));

            IEnumerable<Macro> macros = modules.SelectMany(module => module);

            // FirstOrDefault takes the first macro whose name matches, in module order, so later
            // duplicates are ignored, and it gives null when nothing matches.
            return macros.FirstOrDefault(macro => SingletonHolder0136.Invoke(SharedHolder1172.Get(macro), nameParts[ResourceData.ReadInt32(108248)]));

        }


        public override string HelpUrl {

            get { return MacroExecutionDescription.Invoke(); }

        }


        public override Stream IconResource {

            get { return ReflectionExtensions.OpenEmbeddedResource(IconResourceNames.Invoke(), StringResource.ReadString(220637)); }

        }


    }

}
