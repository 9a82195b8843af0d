/*
 * Defines seven stages, valued 0 through 6.
 */
namespace alleBex
{
    internal enum Phase3
    {
        /// <summary>
        /// Zero makes Stage0 the default value of any unassigned Phase3.
        /// </summary>
        Stage0 = 0,
        Stage1 = 1,
        Stage2 = 2,
        Stage3 = 3,
        Stage4 = 4,
        Stage5 = 5,
        Stage6 = 6,
    }
}
