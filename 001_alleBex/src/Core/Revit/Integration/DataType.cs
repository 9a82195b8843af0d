namespace alleBex.Core.Revit.Integration
{
  #region Namespaces
using System;
#endregion

  /// <summary>
  /// The possible values of the declared type of the data item.
  /// </summary>
  [Serializable]
  public enum DataType
  {
    /// <summary>
    /// No declared type. [You can use this value if the data is a literal that has not been trimmed in any way and is of
    ///   a well-known type such as a number, Boolean, or formatted string -- 0, 25.4, True, hello, C:\filename, 
    ///   http://address are all examples of data that can be assumed to be one of these literal types without declaring it.]
    /// </summary>
    Autodetect,

    /// <summary>
    /// Represents a Boolean type -- True, False.
    /// </summary>
    Boolean,

    /// <summary>
    /// Represents a decimal value -- 1.25, 0.67.
    /// </summary>
    Decimal,

    /// <summary>
    /// Represents an integer value -- -13. 0, 144.
    /// </summary>
    Integer,

    /// <summary>
    /// Represents a text string - myfile.txt, hello.
    /// </summary>
    Text
  }
}
