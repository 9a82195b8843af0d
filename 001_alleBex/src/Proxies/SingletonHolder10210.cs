/*
 * Reads the title string from a section view creator.
 */
namespace alleBex
{
    internal static class SingletonHolder10210
    {
        internal static string Invoke(SectionViewCreator creator) => creator.Title;
    }
}
