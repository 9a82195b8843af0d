/*
 * Nests a three-member enum in MappingSource; Low is 0, High is 2.
 */
namespace alleBex
{
    internal sealed partial class MappingSource : ThirdBase
    {
        internal enum MappingValue
        {
            Low,
            Medium,
            High
        }
    }
}
