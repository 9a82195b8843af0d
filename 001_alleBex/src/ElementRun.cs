/*
 * Pairs a branch route with one insulated segment, compared by value.
 */
namespace alleBex
{
    internal sealed record ElementRun(BranchRoute Run, InsulatedSegment ElementInfo);
}
