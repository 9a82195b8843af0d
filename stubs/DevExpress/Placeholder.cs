// A stand-in for DevExpress, written from this project's calls; DevExpress itself is not served.
namespace DevExpress.XtraEditors
{
    public class XtraForm : System.Windows.Forms.Form
    {
    }
}
