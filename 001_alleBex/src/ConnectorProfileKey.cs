using System;
using Autodesk.Revit.DB;

namespace alleBex
{
  /// <summary>
  /// Key for identify annotation symbol 
  /// </summary>
  internal readonly struct ConnectorProfileKey : IEquatable<ConnectorProfileKey>
  {
    /// <summary>
    /// ServiceType of annotation symbol
    /// </summary>
    private int ServiceId { get; }

    /// <summary>
    /// <see cref="ConnectorProfileType"/> of annotation symbol
    /// </summary>
    private ConnectorProfileType Shape { get; }

    /// <summary>
    /// Smaller width of connector
    /// </summary>
    private int SmallerWidth { get; }

    /// <summary>
    /// Smaller height of connector
    /// </summary>
    private int SmallerHeight { get; }

    /// <summary>
    /// Larger width of connector
    /// </summary>
    private int LargerWidth { get; }

    /// <summary>
    /// Larger height of connector
    /// </summary>
    private int LargerHeight { get; }

    /// <summary>
    /// Initializes a new instance of the <see cref="ConnectorProfileKey"/> struct
    /// </summary>
    /// <param name="serviceId">Service type of connector</param>
    /// <param name="shape"><see cref="ConnectorProfileType"/> of connector</param>
    /// <param name="widthSmaller">Width of the first connector</param>
    /// <param name="heightSmaller">Height of the first connector</param>
    /// <param name="widthLarger">Width of the second connector</param>
    /// <param name="heightLarger">Height of the second connector</param>
    internal ConnectorProfileKey(int serviceId, ConnectorProfileType shape, double widthSmaller, double heightSmaller, double widthLarger, double heightLarger)
    {
      this.ServiceId = serviceId;
      this.Shape = shape;
      // Min and Max make the key independent of which end is passed first. Width and height are
      // ordered separately, so the smaller width and smaller height may come from different ends.
      // Sizes are stored as whole 1/64 mm steps so that tiny floating-point differences still
      // compare equal. For example, 100.004 mm gives 6400.256, which rounds to 6400.
      this.SmallerWidth = (int)Math.Round(UnitUtils.ConvertFromInternalUnits(Math.Min(widthSmaller, widthLarger), UnitTypeId.Millimeters) * 64); // Precision = 0.015625 mm
      this.SmallerHeight = (int)Math.Round(UnitUtils.ConvertFromInternalUnits(Math.Min(heightSmaller, heightLarger), UnitTypeId.Millimeters) * 64); // Precision = 0.015625 mm
      this.LargerWidth = (int)Math.Round(UnitUtils.ConvertFromInternalUnits(Math.Max(widthSmaller, widthLarger), UnitTypeId.Millimeters) * 64); // Precision = 0.015625 mm
      this.LargerHeight = (int)Math.Round(UnitUtils.ConvertFromInternalUnits(Math.Max(heightSmaller, heightLarger), UnitTypeId.Millimeters) * 64); // Precision = 0.015625 mm
    }

    /// <summary>
    /// Check equality with other instance
    /// </summary>
    /// <param name="other">Other instance for comparison</param>
    /// <returns>true if the conditions in Equals(Object) are satisfied; otherwise, false.</returns>
    public bool Equals(ConnectorProfileKey other)
    {
      // Integer fields make this an exact comparison. Tolerance comes only from the rounding done
      // in the constructor.
      return
        this.ServiceId == other.ServiceId &&
        this.Shape == other.Shape &&
        this.SmallerWidth == other.SmallerWidth &&
        this.SmallerHeight == other.SmallerHeight &&
        this.LargerWidth == other.LargerWidth &&
        this.LargerHeight == other.LargerHeight;
    }

    /// <summary>
    /// Check equality with other instance
    /// </summary>
    /// <param name="obj">Other instance for comparison</param>
    /// <returns>true if the conditions in Equals(Object) are satisfied; otherwise, false.</returns>
    public override bool Equals(object obj)
    {
      if (obj != null)
      {
        ConnectorProfileKey other = (ConnectorProfileKey)obj;
        return this.Equals(other);
      }
      return false;
    }

    /// <summary>
    /// Calculates hash code of the key (data for id of types)
    /// </summary>
    /// <returns>Hash code of the key (data for id of types)</returns>
    public override int GetHashCode()
    {
      // This FNV-style mix multiplies by a prime and relies on unchecked integer wraparound.
      // Because the fields are folded in a fixed order, swapping two fields changes the hash. Keys
      // that are equal always produce the same hash.
      int hash = ((this.ServiceId * 16777619) ^ (int)this.Shape) * 16777619; // We have enough bits for that number, so we do not need shift and add
      hash = (hash ^ this.SmallerWidth.GetHashCode()) * 16777619;
      hash = (hash ^ this.SmallerHeight.GetHashCode()) * 16777619;
      hash = (hash ^ this.LargerWidth.GetHashCode()) * 16777619;
      hash = (hash ^ this.LargerHeight.GetHashCode()) * 16777619;
      return hash;
    }
  }
}
