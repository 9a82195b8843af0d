using System;
using System.Windows.Forms;
using Autodesk.Revit.DB;

namespace alleBex
{
    /// <summary>
    /// Rewrites a text box's text as a length in a document's units, to be hooked to the box's
    /// Leave event: the user sees the value as it will be read. Text that cannot be read as a
    /// length is cleared.
    /// </summary>
    internal sealed class UnitTextEditFormatter
    {
        private readonly Document document;
        private readonly UnitCategory unitCategory;

        public UnitTextEditFormatter(Document document, UnitCategory unitCategory)
        {
            this.document = document;
            this.unitCategory = unitCategory;
        }

        internal void Reformat(object sender, EventArgs e)
        {
            if (sender is Control control)
            {
                control.Text = RevitExtensions2.FormatLengthOrEmpty(control.Text, document, unitCategory, false);
            }
        }
    }
}
