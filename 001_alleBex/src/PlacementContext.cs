using alleBex;

/// <summary>
/// One placement found by a <see cref="BranchRouteBuilder"/>: the builder, the trace it lies on,
/// its running number and the run layout worked out for it. The handler that receives it can end
/// the whole collection (<see cref="IsComplete"/>) or only the current trace (<see cref="SkipTrace"/>).
/// </summary>
internal sealed class PlacementContext
{
    public PlacementContext(BranchRouteBuilder builder, RouteTrace trace, int index, RunLayout layout)
    {
        Builder = builder;
        Trace = trace;
        Index = index;
        Layout = layout;
    }

    public BranchRouteBuilder Builder { get; }

    public RouteTrace Trace { get; }

    public int Index { get; }

    public RunLayout Layout { get; }

    public bool IsComplete { get; set; }

    public bool SkipTrace { get; set; }
}
