using System.IO;
using System.Windows.Forms;

namespace alleBex.Mechanical.Revit.Annotation.Forms;

internal sealed partial class UserAnnotationConfigurationDialog
{
    /// <summary>
    /// Whether the user accepted changed tag definitions, which are then to be taken over.
    /// </summary>
    public bool SaveConfiguration => DialogResult == DialogResult.OK && SpecificationConfigurationFilePath != null;

    /// <summary>
    /// The file the accepted tag definitions were written to; null until the dialog is closed
    /// with OK after a change.
    /// </summary>
    public string SpecificationConfigurationFilePath { get; private set; }

    protected override void OnFormClosed( FormClosedEventArgs e )
    {
        // Written before the base handlers run, so they already see the file.
        if ( DialogResult == DialogResult.OK && TagsModified )
        {
            string path = Path.Combine( Path.GetTempPath(), Path.GetRandomFileName() + ".xml" );
            LibraryDataFactory.Save( TagSpecifications, path );
            SpecificationConfigurationFilePath = path;
        }

        base.OnFormClosed( e );
    }
}
