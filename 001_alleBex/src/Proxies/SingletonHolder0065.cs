using DevExpress.XtraEditors;

namespace alleBex
{
    internal static class SingletonHolder0065
    {
        internal static string ec2d74bf3d0b90b77cdf0b75d79b761a960(SplitContainerControl splitContainer) => splitContainer.Name;
    }
}
