using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraLayout;

namespace alleBex.Core.Revit.Framework.Forms
{
    internal sealed class PowerShellScriptInput : ValidatableForm
    {
        public PowerShellScriptInput()
        {
        }

        /// <summary>
        /// Shown when a script gives no value: the source parameter is empty.
        /// </summary>
        internal static string SourceParameterEmptyMessage => alleBex.Properties.Resources.PowerShellSourceParameterEmpty;

        /// <summary>
        /// Shown when a script gives an empty text: the parameter's data type is not supported.
        /// </summary>
        internal static string NotSupportedParameterDataTypeMessage => alleBex.Properties.Resources.PowerShellNotSupportedParameterDataType;
    }
}
