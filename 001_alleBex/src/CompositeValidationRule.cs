/*
 * Checks a DevExpress editor against the rules held by a ValidationBuilder and reports the result
 * through this rule's helpers. If the control guard or the IsEnabled check fails, no rule runs.
 * Otherwise each rule's result is kept or dropped by a stored error-type test. With nothing kept,
 * StringHolder.Text and a stored error type are passed on; otherwise the kept messages are joined
 * and the highest error type is passed.
 */
using System;
using System.Linq;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;

namespace alleBex
{
    /// <summary>
    /// The BaseEdit constraint is what lets Validate cast the incoming control to ElementType2
    /// before handing it to each rule.
    /// </summary>
    internal sealed class CompositeValidationRule<ElementType2> : ValidationRule where ElementType2 : BaseEdit
    {
        public CompositeValidationRule(ValidationBuilder<ElementType2> validation)
        {
            this.validation = validation;
        }

        public ValidationBuilder<ElementType2> Validation
        {
            get
            {
                return this.validation;
            }
        }

        public override bool Validate(System.Windows.Forms.Control control, object value)
        {
            // When JadeAnchor.Run rejects what InstanceHolder07712.Run returns for the control, no
            // rule is evaluated and the result is a stored integer compared with zero.
            if (!JadeAnchor.Run(InstanceHolder07712.Run(control)))
            {
                return ResourceData.ReadInt32(896) != 0;
            }
            if (!this.Validation.IsEnabled)
            {
                return ResourceData.ReadInt32(900) != 0;
            }
            (string, ErrorType)[] source = (from x in this.Validation.Rules
                                            let message = x.Rule.Invoke((ElementType2)((object)control))
                                            select message == null ? ("", (ErrorType)ResourceData.ReadInt32(97372)) : (message, x.RuleErrorType) into result
                                            where ((int)result.Item2 == ResourceData.ReadInt32(97364) ? 1 : 0) == ResourceData.ReadInt32(97368)
                                            select result).ToArray<(string, ErrorType)>();
            // A rule returning null becomes an empty message with a stored error type instead of
            // its own RuleErrorType. Only entries whose type test matches a stored flag reach
            // source.
            if (EnumerableExtensions.IsEmpty<ValueTuple<string, ErrorType>>(source))
            {
                ColorSchemeCache.Invoke(this, StringHolder.Text);
                SharedHolder412.Invoke(this, (ErrorType)ResourceData.ReadInt32(904));
                return ResourceData.ReadInt32(908) != 0;
            }
            // Kept messages are joined with the separator read from StringResource, so rules
            // returning "A" and "B" give one text with that separator between them.
            ColorSchemeCache.Invoke(this, StringExtensions2.JoinWith(source.Select(delegate ((string, ErrorType) x)
            {
                return x.Item1;
            }), StringResource.ReadString(1973)));
            // OrderByDescending followed by First picks the largest ErrorType among the kept
            // entries; source is non-empty on this path, so First cannot throw.
            SharedHolder412.Invoke(this, (from x in source
                                          select x.Item2).OrderByDescending(delegate (ErrorType x)
                                          {
                                              return x;
                                          }).First<ErrorType>());
            return ResourceData.ReadInt32(912) != 0;
        }

        private readonly ValidationBuilder<ElementType2> validation;
    }
}
