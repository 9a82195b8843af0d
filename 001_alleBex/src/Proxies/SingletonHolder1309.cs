using DevExpress.XtraEditors;

namespace alleBex
{
    internal static class SingletonHolder1309
    {
        internal static void ec2d74bf3d0b90b77cdf0b75d79b761a960(SplitContainerControl splitContainer, int position) => splitContainer.SplitterPosition = position;
    }
}
