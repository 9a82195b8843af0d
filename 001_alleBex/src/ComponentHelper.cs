using System.Windows.Forms;

namespace alleBex
{
    /// <summary>
    /// Finds the containers a control is hosted in.
    /// </summary>
    internal static class ComponentHelper
    {
        /// <summary>
        /// The form the control lies on, when that form is one of the add-in's validatable forms;
        /// otherwise null.
        /// </summary>
        public static Form FindContainingValidatableForm(Control control) => control.FindForm() as alleBex.Core.Revit.ValidatableForm;
    }
}
