/*
 * Declares two enums and a bool-returning delegate over two BranchRoute runs.
 */
namespace alleBex
{
    internal enum Stage
    {
        Zero,
        One,
        Two,
        Three,
    }
    /// <summary>
    /// The third argument tells the test whether the runs are within spacing.
    /// </summary>
    internal delegate bool RunPairTest(BranchRoute run1, BranchRoute run2, bool isWithinSpacing);
    internal enum Phase6
    {
        Alpha,
        Beta,
        Gamma,
    }
}
