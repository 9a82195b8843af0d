// A stand-in for DevExpress, written from this project's calls; DevExpress itself is not served.
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraEditors.DXErrorProvider
{
    public enum ErrorType
    {
        None,
        Default,
        Information,
        Warning,
        Critical,
    }

    public enum ValidationMode
    {
        Default,
        Auto,
        Manual,
    }

    /// <summary>A rule an editor's value must keep; it sets the text and kind of error it finds.</summary>
    public abstract class ValidationRuleBase
    {
        public string ErrorText { get; set; } = string.Empty;

        public ErrorType ErrorType { get; set; } = ErrorType.Critical;

        public abstract bool Validate(Control control, object value);
    }

    public class ValidationRule : ValidationRuleBase
    {
        /// <summary>The base rule lets every value pass.</summary>
        public override bool Validate(Control control, object value) => true;
    }

    /// <summary>
    /// Checks the controls it has rules for: on Validate, and (in Auto mode) as each control is
    /// validated when it loses the focus; a failed rule shows its text beside the control.
    /// </summary>
    public class DXValidationProvider : Component
    {
        private readonly Dictionary<Control, ValidationRuleBase> rules = new Dictionary<Control, ValidationRuleBase>();
        private readonly ErrorProvider errors = new ErrorProvider { BlinkStyle = ErrorBlinkStyle.NeverBlink };

        public DXValidationProvider()
        {
        }

        public DXValidationProvider(IContainer container)
            : this()
        {
            container?.Add(this);
        }

        public ValidationMode ValidationMode { get; set; }

        public void SetValidationRule(Control control, ValidationRuleBase rule)
        {
            if (rules.ContainsKey(control))
            {
                control.Validating -= OnControlValidating;
            }

            if (rule == null)
            {
                rules.Remove(control);
                errors.SetError(control, string.Empty);
                return;
            }

            rules[control] = rule;
            control.Validating += OnControlValidating;
        }

        /// <summary>Checks every control with a rule; true when all pass.</summary>
        public bool Validate()
        {
            bool valid = true;
            foreach (Control control in new List<Control>(rules.Keys))
            {
                valid &= Validate(control);
            }

            return valid;
        }

        private bool Validate(Control control)
        {
            ValidationRuleBase rule = rules[control];
            object value = control is BaseEdit edit ? edit.EditValue : control.Text;
            bool valid = rule.Validate(control, value);
            errors.SetError(control, valid || rule.ErrorType == ErrorType.None ? string.Empty : rule.ErrorText);
            return valid;
        }

        private void OnControlValidating(object sender, CancelEventArgs e)
        {
            if (ValidationMode == ValidationMode.Auto && sender is Control control && rules.ContainsKey(control))
            {
                Validate(control);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                errors.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}
