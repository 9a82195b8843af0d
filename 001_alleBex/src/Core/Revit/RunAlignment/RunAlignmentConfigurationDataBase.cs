using System;
using System.ComponentModel;

using alleBex.Core.Revit.Framework;

namespace alleBex.Core.Revit.RunAlignment
{
    /// <summary>
    /// The document's run alignment configuration: the centre-to-centre spacing that runs of two
    /// trade sizes keep. The product that aligns runs derives its configuration (with its spacing
    /// table) from this class.
    /// </summary>
    [Serializable]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public abstract class RunAlignmentConfigurationDataBase : ConfigurationDataBase
    {
        /// <summary>
        /// The centre-to-centre spacing, in internal units, between a run of the given trade size
        /// and its neighbour of the other trade size.
        /// </summary>
        internal abstract double GetSpacing(double tradeSize, double otherTradeSize);
    }
}
