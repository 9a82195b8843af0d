/*
 * Holds, without change after construction, a rule function, the ErrorType to report with its
 * message, and the owning ValidationBuilder. These are the Rule and RuleErrorType members that
 * CompositeValidationRule reads from each of its rules.
 */
using System;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;

namespace alleBex
{
    internal sealed class RuleDescriptor<ElementType2> where ElementType2 : BaseEdit
    {
        public RuleDescriptor(ValidationBuilder<ElementType2> validation, Func<ElementType2, string> rule, ErrorType ruleErrorType)
        {
            this.validation = validation;
            this.rule = rule;
            this.ruleErrorType = ruleErrorType;
        }

        public ValidationBuilder<ElementType2> Validation
        {
            get
            {
                return this.validation;
            }
        }

        public Func<ElementType2, string> Rule
        {
            get
            {
                return this.rule;
            }
        }

        public ErrorType RuleErrorType
        {
            get
            {
                return this.ruleErrorType;
            }
        }

        private readonly ValidationBuilder<ElementType2> validation;

        /// <summary>
        /// CompositeValidationRule calls this with the edited control; a null return is replaced by
        /// an empty message, and any other string becomes error text.
        /// </summary>
        private readonly Func<ElementType2, string> rule;

        private readonly ErrorType ruleErrorType;
    }
}
