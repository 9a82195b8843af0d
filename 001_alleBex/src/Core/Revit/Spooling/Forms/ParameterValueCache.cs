using System;
using System.Linq;
using Autodesk.Revit.DB;
using alleBex.Core.Spooling;

namespace alleBex.Core.Revit.Spooling.Forms
{
    /// <summary>
    /// The cached parameters of a spool assembly, its members produced on first use. Committed
    /// values can be carried over to the parameters of the same name on the spool's sheet.
    /// </summary>
    internal sealed class ParameterValueCache : ParametricElement, ISpoolSheetParameters
    {
        private readonly Lazy<Element[]> members;

        public ParameterValueCache(Element element, Func<Element[]> producer, bool isParametric)
            : base(element, isParametric)
        {
            members = new Lazy<Element[]>(producer);
        }

        /// <summary>
        /// The members of the assembly, read once on first use.
        /// </summary>
        public Element[] Members => members.Value;

        private bool WriteToSheet { get; set; }

        private ViewSheet Sheet => Element is AssemblyInstance assembly ? SpoolingExtensions.FindSpoolSheet(assembly) : null;

        public FamilySymbol TitleBlockType
        {
            get
            {
                ViewSheet sheet = Sheet;
                return sheet == null ? null : RevitExtensions2.GetTitleBlock(sheet)?.Symbol;
            }
        }

        public void UpdateSheets(bool updateSheets)
        {
            WriteToSheet = updateSheets;
        }

        protected override void OnValueCommitted(ElementId parameterId, object value)
        {
            if (!WriteToSheet)
            {
                return;
            }

            Parameter parameter = RevitExtensions2.FindParameterById(Element, parameterId);
            ViewSheet sheet = Sheet;
            if (parameter == null || sheet == null)
            {
                return;
            }

            // The sheet's parameter is matched by name, since sheet and assembly parameters are
            // bound to different categories.
            Parameter sheetParameter = sheet.Parameters.Cast<Parameter>().FirstOrDefault(p => p.Definition.Name == parameter.Definition.Name);
            if (sheetParameter != null && !sheetParameter.IsReadOnly)
            {
                RevitExtensions2.SetValue(sheetParameter, value, false);
            }
        }
    }
}
