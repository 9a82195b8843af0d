using System.Collections.Generic;
using alleBex.Core.Revit.MultiRun;

namespace alleBex.Core.Revit.AutoCoupling
{
    /// <summary>
    /// The coupling choices kept in the global user settings: whether couplings are placed or
    /// removed, on which runs, whether unions are aligned, and the spacing and minimum length of
    /// the pieces between couplings.
    /// </summary>
    public class AutoCouplingConfigurationData
    {
        public bool AlignUnions { get; set; }

        public bool PlaceCouplings { get; set; }

        public MultiRunActionModes RunMode { get; set; }

        public double Spacing { get; set; }

        public double MinimumLength { get; set; }

        public List<string> CouplingTypes { get; set; } = new List<string>();
    }
}
