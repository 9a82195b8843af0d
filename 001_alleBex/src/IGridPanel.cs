using DevExpress.XtraGrid.Views.Grid;

namespace alleBex
{
    /// <summary>
    /// Something that checks the rows of one grid view, known by the grid's name.
    /// </summary>
    internal interface IGridPanel
    {
        GridView Grid { get; }

        string GridName { get; }
    }
}
