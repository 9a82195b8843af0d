/*
 * Gathers validation for a form: edit controls, grid columns and free-standing rules are
 * registered with one handle, which merges their messages into one error text. Each validator goes
 * into a shared list, and the DevExpress validation provider is built from the form. Validate runs
 * the provider and then resets each registered validator. GetErrors and BuildErrorMessage run
 * Validate before they read messages from the list, so callers get results from a fresh run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;

namespace alleBex
{
    internal sealed class FormBindingHandle : DisposableBase
    {
        private readonly Form _form;
        /// <summary>
        /// Holds every validator created through this handle, in the order added; GetErrors reads
        /// messages from all of them.
        /// </summary>
        private readonly List<INameProvider> _autoValidationValidators;
        private readonly DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider _validationProvider;

        public FormBindingHandle(alleBex.Core.Revit.ValidatableForm form)
        {
            _form = form;
            _autoValidationValidators = new List<INameProvider>();
            // Built from the form's own provider so that errors show on that form's controls.
            _validationProvider = new DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider(form.DevExpressProvider) {};
            _validationProvider.ValidationMode = DevExpress.XtraEditors.DXErrorProvider.ValidationMode.Auto;
        }

        public Form Form => _form;

        private List<INameProvider> Validators => _autoValidationValidators;
        public DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider DevExpressValidation => _validationProvider;

        public bool IsValid
        {
            get
            {
                Validate();
                return BuildErrorMessage() == null;
            }
        }

        /// <summary>
        /// Returns a copy, so callers can't add to or remove from the list of validators.
        /// </summary>
        public IEnumerable<INameProvider> GetValidators() => Validators.ToList();

        public GridValidator<ElementType2> CreateGridColumnValidator<ElementType2>(GridView view, string errMsg = null)
        {
            GridValidator<ElementType2> p = new GridValidator<ElementType2>(view, errMsg);
            Validators.Add(p);

            return p;
        }

        public ValidationBuilder<ElementType2> CreateEditValidator<ElementType2>(ElementType2 control, DevExpress.XtraEditors.LabelControl label = null) where ElementType2 : DevExpress.XtraEditors.BaseEdit
        {
            var p = new ValidationBuilder<ElementType2>(this, control);
            Validators.Add(p);

            if(label != null)
            {
                // When a label is given, its text goes to RequireNotEmptyLocalized, so a caller
                // doesn't have to add that rule by hand.
                p.RequireNotEmptyLocalized(label.Text);
            }
            return p;
        }

        public FormBindingHandle AddRule(Func<bool> validateFunc, string errMsg)
        {
            var validators = validateFunc;
            return AddRule(() =>
            {
                // A true result means the rule passes, so it gives null and adds no message.
                return validators() ? null : errMsg;
            });
        }

        /// <summary>
        /// Adds a rule that the file the form's data is kept in (looked up when the form is
        /// validated) can be written: an existing file must not be read only.
        /// </summary>
        public FormBindingHandle CreateFileLocationBinding(Func<string> fileLocation)
        {
            return AddRule(() =>
            {
                string path = fileLocation();
                // The path is looked up each time the rule runs. An empty path or a file that
                // doesn't exist gives null, so the rule passes.
                return !string.IsNullOrEmpty(path) && System.IO.File.Exists(path) && new System.IO.FileInfo(path).IsReadOnly
                    ? string.Format(global::alleBex.Properties.Resources.GetString("FileReadOnlyFormat"), path)
                    : null;
            });
        }

        public FormBindingHandle AddRule(Func<string> validateFunc)
        {
            // Wrapping the function puts it in the shared list, so GetErrors collects its result
            // with the other validators.
            var p = new ErrorMessageSource(validateFunc);
            Validators.Add(p);

            return this;
        }

        public string[] GetErrors()
        {
            Validate();
            var list = Validators;
            // Distinct drops a message that more than one validator reports.
            var errors = list.SelectMany(x => x.GetNames()).Distinct().ToArray();

            return errors.ToArray();
        }

        public string BuildErrorMessage(string prefixErrMsg = null, IEnumerable<string> externalErrors = null)
        {
            if (prefixErrMsg == null) prefixErrMsg = "";
            string[] errors = GetErrors();
            if(externalErrors == null) externalErrors = Array.Empty<string>();
            errors = errors.Concat(externalErrors)
                .Where(x => !string.IsNullOrEmpty(x))
                .Select(x => string.Join(StringResource.ReadString(47413), StringExtensions.SplitByDelimiters(x, StringSplitOptions.RemoveEmptyEntries)))
                .Distinct()
                .ToArray();

            if(errors.HasAny() == false)
            {
                return null;
            }

            if(errors.Length == 1)
            {
                return errors[0];
            }

            // With prefix "Save" and errors A and B the result is "Save:\n\t - A\n\t - B". A null
            // prefix leaves only the colon.
            StringBuilder sb = new StringBuilder($"{prefixErrMsg ?? ""}:");
            errors.ForEach(x => sb.Append("\n\t - ").Append(x.Trim()));

            return sb.ToString().Trim();
        }

        public void Validate()
        {
            _validationProvider.Validate();
            var validators = Validators;
            validators.ForEach(x => x.Reset());
        }

        protected override void ReleaseResources(bool disposing)
        {
            // Only the validation provider is disposed; the form is not.
            if (disposing)
            {
                _validationProvider.Dispose();
            }
        }
    }
}
