using System.Linq;
using System.Windows.Forms;

using DevExpress.XtraEditors;

namespace alleBex
{
    /// <summary>
    /// The add-in's own windows that others are shown over.
    /// </summary>
    internal static class ApplicationForms
    {
        /// <summary>
        /// The first of the add-in's forms that is open; none while only Revit's windows are.
        /// </summary>
        internal static XtraForm Main => Application.OpenForms.OfType<XtraForm>().FirstOrDefault();
    }
}
