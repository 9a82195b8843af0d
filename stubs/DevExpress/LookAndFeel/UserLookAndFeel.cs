// A stand-in for DevExpress, written from this project's calls; DevExpress itself is not served.
namespace DevExpress.LookAndFeel
{
    /// <summary>The look (skin) of controls; Default is the look of the whole application.</summary>
    public class UserLookAndFeel
    {
        public static UserLookAndFeel Default { get; } = new UserLookAndFeel();

        /// <summary>The name of the skin set last; empty while none is set.</summary>
        public string SkinName { get; private set; } = string.Empty;

        public void SetSkinStyle(string skinName) => SkinName = skinName ?? string.Empty;
    }
}
