// A stand-in for DevExpress, written from this project's calls; DevExpress itself is not served.
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    /// <summary>A form.</summary>
    public class XtraForm : Form
    {
        /// <summary>The look of the form: its font style and size change and back colour.</summary>
        public DevExpress.Utils.AppearanceObject Appearance { get; } = new DevExpress.Utils.AppearanceObject();
    }
}
