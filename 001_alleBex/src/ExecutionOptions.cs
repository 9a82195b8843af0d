using System.Threading.Tasks;

namespace alleBex
{
    /// <summary>
    /// How AsyncHelpers runs the tasks of a selection: how many may run at once (null: no
    /// limit), on which scheduler (null: the default one), and whether results come back in
    /// source order or as the tasks complete.
    /// </summary>
    internal sealed class ExecutionOptions
    {
        public int? MaxDegreeOfParallelism { get; set; }

        public TaskScheduler TaskScheduler { get; set; }

        public bool PreserveOrder { get; set; }
    }
}
