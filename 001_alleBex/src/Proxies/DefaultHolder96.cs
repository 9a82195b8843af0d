using DevExpress.XtraGrid.Views.Grid;

namespace alleBex
{
    internal static class DefaultHolder96
    {
        internal static GridOptionsView ec2d74bf3d0b90b77cdf0b75d79b761a960(GridView view) => view.OptionsView;
    }
}
