using DevExpress.XtraEditors;

namespace alleBex.Core.Revit.HangerPlacement.Forms
{
    // The member of the seismic support form that its first piece uses but does not define.
    internal sealed partial class SeismicSupportPlacement
    {
        /// <summary>
        /// Makes an editor required: the form is valid only while the editor holds a value, and
        /// the label names the field in the message.
        /// </summary>
        private ValidationBuilder<TEdit> SetTextEditMandatory<TEdit>(TEdit edit, LabelControl label) where TEdit : BaseEdit =>
            Validator.CreateEditValidator(edit, label).RequireNotEmptyLocalized(label?.Text);
    }
}
