using DevExpress.XtraGrid.Views.Grid;

namespace alleBex
{
    internal static class InstanceHolder1108
    {
        internal static void ec2d74bf3d0b90b77cdf0b75d79b761a960(GridOptionsView options, bool show) => options.ShowAutoFilterRow = show;
    }
}
