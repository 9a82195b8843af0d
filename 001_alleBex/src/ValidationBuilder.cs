using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace alleBex
{
    /// <summary>
    /// Builds the validation rules of an editor.
    /// </summary>
    internal sealed class ValidationBuilder<ElementType2> : INameProvider where ElementType2 : BaseEdit
    {
        private readonly FormBindingHandle formValidation;
        private readonly Control control;
        private readonly BaseEdit baseEdit;
        private Func<bool> isEnabledFunction;
        private readonly CompositeValidationRule<ElementType2> devExpressRule;
        private readonly List<RuleDescriptor<ElementType2>> rulesList = new List<RuleDescriptor<ElementType2>>();

        /// <summary>
        /// Initializes a new instance of the <see cref="alleBex.ValidationBuilder`1"/> class.
        /// </summary>
        /// <param name="formValidation">Form validation.</param>
        /// <param name="control">Control.</param>
        public ValidationBuilder(FormBindingHandle formValidation, ElementType2 control)
        {
            this.formValidation = formValidation;
            this.control = (System.Windows.Forms.Control)(object)control;
            baseEdit = control;
            // The composite rule is registered with the provider before any rule is added. Rules
            // added later are still seen because the builder passes itself to the composite.
            devExpressRule = new CompositeValidationRule<ElementType2>(this);
            FormValidation.DevExpressValidation.SetValidationRule(Control, DevExpressRule);
            // This starts as always enabled, so rules apply whenever the control itself is
            // enabled, until a condition is set.
            SetIsEnabled(() => true);
        }

        /// <summary>
        /// Gets the form validation.
        /// </summary>
        public FormBindingHandle FormValidation
        {
            get
            {
                return formValidation;
            }
        }

        public bool IsEnabled
        {
            get
            {
                // A disabled control switches all of its rules off, whatever the condition says.
                if (Control.Enabled)
                {
                    // A null condition passed to SetIsEnabled counts as enabled.
                    if (IsEnabledFunction != null)
                    {
                        return IsEnabledFunction();
                    }
                    else
                    {
                        return true;
                    }

                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Gets the validated control.
        /// </summary>
        public Control Control
        {
            get
            {
                return control;
            }
        }

        /// <summary>
        /// Gets the validated editor.
        /// </summary>
        public BaseEdit BaseEdit
        {
            get
            {
                return baseEdit;
            }
        }

        private Func<bool> IsEnabledFunction
        {
            get
            {
                return isEnabledFunction;
            }
            set
            {
                isEnabledFunction = value;
            }
        }

        /// <summary>
        /// Gets the rule registered at the validation provider.
        /// </summary>
        public CompositeValidationRule<ElementType2> DevExpressRule
        {
            get
            {
                return devExpressRule;
            }
        }

        private List<RuleDescriptor<ElementType2>> RulesList
        {
            get
            {
                return rulesList;
            }
        }

        /// <summary>
        /// Rule list.
        /// </summary>
        public RuleDescriptor<ElementType2>[] Rules
        {
            get
            {
                // A copy is returned, so callers cannot change the registered rules through this
                // array.
                return RulesList.ToArray();
            }
        }

        #region Rules
        /// <summary>
        /// Sets the is enabled function.
        /// </summary>
        /// <returns>The builder.</returns>
        /// <param name="isEnabledFunction">Is enabled function.</param>
        public ValidationBuilder<ElementType2> SetIsEnabled(Func<bool> isEnabledFunction)
        {
            IsEnabledFunction = isEnabledFunction;
            return this;
        }

        /// <summary>
        /// Enables the rules depending on a check edit.
        /// </summary>
        /// <returns>The builder.</returns>
        /// <param name="checkEdit">Check edit.</param>
        /// <param name="expected">If set to <c>true</c> invert boolean check value.</param>
        public ValidationBuilder<ElementType2> AddCheckRule(CheckEdit checkEdit, bool expected = false)
        {
            // The condition is Checked XOR expected, so with expected false the rules apply only
            // while the box is checked, and with expected true only while it is unchecked. This
            // replaces any earlier condition, including one set by SetIsEnabled.
            return SetIsEnabled(() => checkEdit.Checked ^ expected);
        }

        private static bool IsNotEmpty(ElementType2 edit)
        {
            // A null value is treated as empty text before the check.
            var editText = edit.EditValue == null ? string.Empty : edit.EditValue.ToString();
            return string.IsNullOrEmpty(editText) == false;
        }

        /// <summary>
        /// Is the value not empty.
        /// </summary>
        /// <returns>The builder.</returns>
        /// <param name="message">Error message.</param>
        public ValidationBuilder<ElementType2> RequireNotEmpty(string message)
        {
            return AddRule(IsNotEmpty, message, ErrorType.Critical);
        }

        /// <summary>
        /// Is the value not empty, with a localized message for the field.
        /// </summary>
        /// <returns>The builder.</returns>
        /// <param name="fieldName">Field name.</param>
        public ValidationBuilder<ElementType2> RequireNotEmptyLocalized(string fieldName)
        {
            // The field name fills the placeholder of the localized required-field message.
            return AddRule(IsNotEmpty, string.Format(Properties.Resources.RequiredFieldMessage, fieldName), ErrorType.Critical);
        }

        private static bool IsNotBlank(ElementType2 edit)
        {
            var editText = edit.EditValue == null ? string.Empty : edit.EditValue.ToString();
            // Unlike IsNotEmpty, text made only of whitespace also fails here.
            return string.IsNullOrWhiteSpace(editText) == false;
        }

        /// <summary>
        /// Is the value not blank, with a localized message for the field.
        /// </summary>
        /// <returns>The builder.</returns>
        /// <param name="fieldName">Field name.</param>
        public ValidationBuilder<ElementType2> RequireNotBlankLocalized(string fieldName)
        {
            return AddRule(IsNotBlank, string.Format(Properties.Resources.RequiredFieldMessage, fieldName), ErrorType.Critical);
        }

        /// <summary>
        /// Adds the rule.
        /// </summary>
        /// <returns>The builder.</returns>
        /// <param name="rule">Rule returning the error message, or null when valid.</param>
        /// <param name="errorType">Error type.</param>
        public ValidationBuilder<ElementType2> AddRule(Func<ElementType2, string> rule, ErrorType errorType = ErrorType.Critical)
        {
            RulesList.Add(new RuleDescriptor<ElementType2>(this, rule, errorType));
            return this;
        }

        /// <summary>
        /// Adds the rule.
        /// </summary>
        /// <returns>The builder.</returns>
        /// <param name="ruleChecker">Rule checker.</param>
        /// <param name="errorMessage">Error message.</param>
        /// <param name="errorType">Error type.</param>
        public ValidationBuilder<ElementType2> AddRule(Func<ElementType2, bool> ruleChecker, string errorMessage, ErrorType errorType = ErrorType.Critical)
        {
            // The fixed message is wrapped in a function so that all overloads end in the single
            // list-adding overload.
            return AddRule(ruleChecker, edit => errorMessage, errorType);
        }

        /// <summary>
        /// Adds the rule.
        /// </summary>
        /// <returns>The builder.</returns>
        /// <param name="ruleChecker">Rule checker.</param>
        /// <param name="errorMessage">Error message.</param>
        /// <param name="errorType">Error type.</param>
        public ValidationBuilder<ElementType2> AddRule(Func<ElementType2, bool> ruleChecker, Func<ElementType2, string> errorMessage, ErrorType errorType = ErrorType.Critical)
        {
            // The checker's result is turned into the message convention used here: a message
            // means the rule failed, and null means it passed.
            return AddRule(edit => ruleChecker(edit) ? null : errorMessage(edit), errorType);
        }

        /// <summary>
        /// Adds a rule requiring a value greater than zero, or not negative.
        /// </summary>
        /// <returns>The builder.</returns>
        /// <param name="invert">If set to <c>true</c> zero is allowed.</param>
        /// <param name="compareTo">Field name.</param>
        public ValidationBuilder<ElementType2> AddComparisonRule(bool invert, string compareTo)
        {
            return AddRule(edit =>
            {
                object value = edit.EditValue;
                bool isValid;

                // Boxed int, double and decimal values are compared directly. Any other value goes
                // through its text, so null or unparsable text fails the rule instead of throwing.
                if (value is int integerValue)
                {
                    // With invert true zero passes (value >= 0). With invert false the value must
                    // be strictly greater than zero.
                    isValid = invert ? integerValue >= 0 : integerValue > 0;
                }
                else if (value is double doubleValue)
                {
                    isValid = invert ? doubleValue >= 0 : doubleValue > 0;
                }
                else if (value is decimal decimalValue)
                {
                    isValid = invert ? decimalValue >= decimal.Zero : decimalValue > decimal.Zero;
                }
                else
                {
                    var editText = edit.EditValue?.ToString() ?? "";
                    // double.TryParse uses the current culture here, so the accepted decimal
                    // separator depends on the user's settings. For example, "abc" or "" is
                    // invalid, and with invert true "0" is valid, while with invert false it is
                    // not.
                    isValid = double.TryParse(editText, out double number) && (invert ? number >= 0 : number > 0);
                }

                if (!isValid)
                {
                    // The message names the field from compareTo and is chosen to match the mode:
                    // not negative when invert is true, positive otherwise.
                    return string.Format(invert ? Properties.Resources.NotNegativeValueMessage : Properties.Resources.PositiveValueMessage, compareTo);
                }
                else
                {
                    return null;
                }
            }, ErrorType.Critical);
        }

        #endregion

        #region Extract Errors

        /// <summary>
        /// Gets the validation error strings.
        /// </summary>
        /// <returns>The validation error strings.</returns>
        public string[] GetNames()
        {
            // Rules are only evaluated while IsEnabled holds. Otherwise the result is always
            // empty, so a disabled editor or a false condition reports no errors. Rules that
            // return null count as passed and are dropped.
            return IsEnabled ? Rules.Select(i => GetErrorString(i)).Where(e => e != null).ToArray() : Array.Empty<string>();
        }

        /// <summary>
        /// Validates the form.
        /// </summary>
        public void Reset()
        {
            // This runs validation on the whole provider, so every control on the form is checked,
            // not only this one.
            FormValidation.DevExpressValidation.Validate();
        }

        /// <summary>
        /// Gets the validation error string.
        /// </summary>
        /// <returns>The validation error string.</returns>
        /// <param name="container">Container.</param>
        private string GetErrorString(RuleDescriptor<ElementType2> container)
        {
            // The cast holds because the constructor only accepts an ElementType2 as the control.
            return container.Rule((ElementType2)(object)Control);
        }
        #endregion
    }
}
