#region Namespaces
using System;
using System.ComponentModel;
using System.Windows.Markup;
#endregion

namespace alleBex.Mechanical.Revit.HangerPlacement
{
  /// <summary>
  ///   Provides collection of Embed hanger rod sizes.
  /// </summary>
  [Serializable]
  [EditorBrowsable(EditorBrowsableState.Never)]
  public enum RodEmbedRodSize
  {
    /// <summary>
    ///   Not applicable.
    /// </summary>
    NA = 0,

    /// <summary>
    ///   Represents 1/8".
    /// </summary>
    EighthOfAnInch = 1,

    /// <summary>
    ///   Represents 1/4".
    /// </summary>
    FourthOfAnInch = 2,

    /// <summary>
    ///   Represents 3/8".
    /// </summary>
    ThreeEighthsOfAnInch = 3,

    /// <summary>
    ///   Represents 1/2".
    /// </summary>
    HalfOfAnInch = 4,

    /// <summary>
    ///   Represents 5/8".
    /// </summary>
    FiveEighthsOfAnInch = 5,

    /// <summary>
    ///   Represents 3/4".
    /// </summary>
    ThreeFourthsOfAnInch = 6,

    /// <summary>
    ///   Represents 7/8".
    /// </summary>
    SevenEighthsOfAnInch = 7,

    /// <summary>
    ///   Represents 1".
    /// </summary>
    OneInch = 8,

    /// <summary>
    ///   Represents 1 1/4".
    /// </summary>
    OneAndAFourthOfAnInch = 9,

    /// <summary>
    ///   Represents 1 1/2".
    /// </summary>
    OneAndAHalfOfAnInch = 10,

    /// <summary>
    ///   Represents 2".
    /// </summary>
    TwoInches = 11,

    /// <summary>
    ///   Represents 2 1/2".
    /// </summary>
    TwoAndAHalfInches = 12
  }
}
