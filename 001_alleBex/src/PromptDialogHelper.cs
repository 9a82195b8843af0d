/*
 * Holds a private, nullable ValidatableForm and a prompt LabelControl in static settable
 * properties, so every caller of the class shares one of each.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using alleBex.Core.Extensions;
using alleBex.Core.MaterialHandling;
using alleBex.Core.Revit.MajImport;
using alleBex.Revit.UI.Properties;

namespace alleBex
{
    internal static class PromptDialogHelper
    {
        private static alleBex.Core.Revit.ValidatableForm? Form
        {
            get;
            set;
        }

        private static LabelControl? PromptTextLabel
        {
            get;
            set;
        }
    }
}
