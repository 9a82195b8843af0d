using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace alleBex.Core.Revit.Spooling.Forms
{
    /// <summary>
    /// The form behind the spool manager, shared by its spool data types: it holds the repository
    /// of editors the grids share, and runs the sheet generation of the spools marked in the grid
    /// once the form has closed.
    /// </summary>
    internal abstract class SpoolManager : ValidatableForm
    {
        protected SpoolManager()
        {
            DefaultPersistentRepository = new PersistentRepository(DevExpressProvider);
        }

        /// <summary>
        /// Editors shared by every grid of the form.
        /// </summary>
        protected PersistentRepository DefaultPersistentRepository { get; }

        /// <summary>
        /// Generates the sheets of the spools and packages marked for generation.
        /// </summary>
        protected abstract void GenerateSheets();

        /// <summary>
        /// Marking spools closes the form; their sheets are generated once it has closed.
        /// </summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            GenerateSheets();
        }

        /// <summary>
        /// Asks whether to go on while rows of the grids hold changes not yet written.
        /// </summary>
        protected bool ConfirmSelection()
        {
            return Dialogs.Confirm("Some rows hold changes that are not written yet. Continue?", Text);
        }
    }
}
