using System.Collections.Generic;
using Autodesk.Revit.DB;
using alleBex.Core.Revit;
using alleBex.Core.Revit.Spooling;
using alleBex.Core.Revit.Spooling.Forms;

namespace alleBex
{
    /// <summary>
    /// The naming plan of a spooling run, as chosen in the spool dialog: the name pattern and the
    /// running number of the spools, and the title block of their sheets.
    /// </summary>
    internal sealed class ParameterItem
    {
        public ParameterItem(string packageName, string spoolName, string startNumber, string viewTemplateName, string titleBlockName)
        {
            PackageName = packageName ?? string.Empty;
            // A start number typed apart from the name wins over digits that end the name.
            SpoolNameFormatter.TryParseStartingValue(spoolName, out string pattern, out string number);
            NamePattern = string.IsNullOrEmpty(startNumber) ? pattern : spoolName ?? string.Empty;
            Number = string.IsNullOrEmpty(startNumber) ? number : startNumber;
            ViewTemplateName = viewTemplateName ?? string.Empty;
            TitleBlockName = titleBlockName ?? string.Empty;
        }

        public string PackageName { get; }

        /// <summary>
        /// The name pattern; its parameter tokens take the values of the spool's elements.
        /// </summary>
        public string NamePattern { get; }

        /// <summary>
        /// The number the next spool gets.
        /// </summary>
        public string Number { get; private set; }

        /// <summary>
        /// The name of the next spool, as shown to the user: the pattern and the number.
        /// </summary>
        public string Name => NamePattern + Number;

        /// <summary>
        /// The title block family of the spools' sheets; empty when no sheets are made.
        /// </summary>
        public string ViewTemplateName { get; }

        /// <summary>
        /// The title block type of the spools' sheets.
        /// </summary>
        public string TitleBlockName { get; }

        /// <summary>
        /// Sheets and views are made only when a title block was chosen.
        /// </summary>
        public bool CreateViews => !string.IsNullOrEmpty(ViewTemplateName);

        /// <summary>
        /// The sheets made are opened when the user asked for it in the dialog.
        /// </summary>
        public bool OpenSheets => CreateViews && GlobalUserSettingsDataBase.Get().Spooling.OpenSheetsOnCreation;

        /// <summary>
        /// The name of a spool made of these elements. Tokens the elements lack are looked up on
        /// the project information of the document.
        /// </summary>
        public string FormatName(IEnumerable<Element> elements, Document document)
        {
            List<Element> sources = new List<Element>(elements);
            if (document?.ProjectInformation != null)
            {
                sources.Add(document.ProjectInformation);
            }
            return SpoolNameFormatter.FormatName(sources, NamePattern, Number);
        }

        /// <summary>
        /// Moves the number on to the next spool, keeping the width of its digits.
        /// </summary>
        public void Advance()
        {
            if (!long.TryParse(Number, out long value))
            {
                Number = "1";
                return;
            }
            Number = (value + 1).ToString().PadLeft(Number.Length, '0');
        }

        /// <summary>
        /// Stores the name of the next spool in the document's spool generation settings, so the
        /// next run starts from it.
        /// </summary>
        public void Store(Document document, SpoolGenerationData configuration)
        {
            configuration = configuration ?? RevitConfigurationExtensions.LoadConfiguration<SpoolGenerationData>(document);
            configuration.NextSpoolName = Name;
            RevitConfigurationExtensions.StoreInDocument(document, configuration);
        }
    }
}
