using DevExpress.XtraEditors;

namespace alleBex
{
    internal static class CalmEmberHolder
    {
        internal static PictureEdit eca1be15dda8420c2373091f2099d2567d0() => new PictureEdit();
    }
}
