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
    }
}
