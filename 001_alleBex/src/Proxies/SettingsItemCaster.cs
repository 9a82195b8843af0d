/*
 * Casts with as, so it returns null when the placement is not an OffsetSectionCreator.
 */
namespace alleBex
{
    internal static class SettingsItemCaster
    {
        internal static OffsetSectionCreator AsSettingsItem(ViewportPlacement placement) => placement as OffsetSectionCreator;
    }
}
