using System;
using System.ComponentModel;

namespace alleBex.Core.Revit.Sleeves.Forms
{
    /// <summary>
    /// The sleeve (or box-out) the user asks for by hand: its family type and the amounts it is
    /// made larger than the run, as entered in the manual sleeves dialog or kept as a preset in
    /// the sleeves configuration. A record, so that two sets compare by their values and a copy
    /// can change a few of them.
    /// </summary>
    [Serializable]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public sealed record ManualSleeveParameters : ISleeveParameters
    {
        public string Family { get; set; }

        public string Type { get; set; }

        /// <summary>
        /// The family file the type is loaded from when the document lacks it.
        /// </summary>
        public string Symbol { get; set; }

        /// <summary>
        /// The amount (in feet) the width is made larger than the run.
        /// </summary>
        public double Width { get; set; }

        /// <summary>
        /// The amount (in feet) the height is made larger than the run.
        /// </summary>
        public double Height { get; set; }

        /// <summary>
        /// The amount (in feet) the sleeve is made longer than the host is deep.
        /// </summary>
        public double Length { get; set; }

        /// <summary>
        /// The length (in feet) of a sleeve placed with no host.
        /// </summary>
        public double RoundExtension { get; set; }

        /// <summary>
        /// The sleeve needs no host: it is placed where the user picks on the run, as long as
        /// <see cref="RoundExtension"/>.
        /// </summary>
        public bool RoundHole { get; set; }

        /// <summary>
        /// The run's insulation counts toward its size.
        /// </summary>
        public bool EvaluateInsulation { get; set; }

        internal string CreateDisplayText() => string.IsNullOrEmpty(Type) ? Family : string.Format("{0} : {1}", Family, Type);

        public ManualSleeveParameters GetSleeveParameters() => this;
    }
}
