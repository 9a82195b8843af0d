using System;
using System.Text;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace alleBex {
  /// <summary>
  /// Patches arranged in columns and rows together with the patch holding all elements
  /// </summary>
  internal sealed class ElementGrid : IEquatable<ElementGrid> {
    PlanarPatch[] _columns;

    PlanarPatch[] _rows;

    PlanarPatch _allElements;

    /// <summary>
    /// A constructor
    /// </summary>
    /// <param name="columns">Column patches</param>
    /// <param name="rows">Row patches</param>
    /// <param name="allElements">Patch holding all elements of both columns and rows.</param>
    public ElementGrid(PlanarPatch[] columns, PlanarPatch[] rows, PlanarPatch allElements) {
      _columns = columns;
      _rows = rows;
      _allElements = allElements;
    }

    /// <summary>
    /// A copy constructor
    /// </summary>
    protected ElementGrid(ElementGrid original) {
      // Copies references only: the clone shares the same column and row arrays, so changing an
      // element of one array shows through both grids.
      _columns = original._columns;
      _rows = original._rows;
      _allElements = original._allElements;
    }

    /// <summary>Type of runtime class of the current instance.</summary>
    protected Type EqualityContract {
      get { return typeof(ElementGrid); }
    }

    /// <summary>
    /// Column patches
    /// </summary>
    public PlanarPatch[] Columns {
      get { return _columns; }
      set { _columns = value; }
    }

    /// <summary>
    /// Row patches
    /// </summary>
    public PlanarPatch[] Rows {
      get { return _rows; }
      set { _rows = value; }
    }

    /// <summary>
    /// Patch holding all elements of both columns and rows.
    /// </summary>
    public PlanarPatch AllElements {
      get { return _allElements; }
      set { _allElements = value; }
    }

    /// <summary>
    /// Profile dimension taken from the patch holding all elements.
    /// </summary>
    public double Length {
      get {
        // Computed on every read from the connector of AllElements; nothing is cached, so
        // replacing AllElements changes the result.
        return RevitExtensions2.GetProfileDimension(Yoke.GetConnector(AllElements));
      }
    }

    /// <summary>
    /// Secondary profile dimension taken from the patch holding all elements.
    /// </summary>
    public double Diameter {
      get {
        return RevitExtensions2.GetProfileSecondaryDimension(Yoke.GetConnector(AllElements));
      }
    }

    /// <summary>
    /// Gets a string describing the grid
    /// </summary>
    public override string ToString() {
      StringBuilder builder = new StringBuilder();
      builder.Append( "    " );
      builder.Append( "   " );

      // The separator is added only when the appended fields report that one is needed.
      if ( AppendFieldsTo( builder ) ) {
        builder.Append( "   " );
      }

      builder.Append( "   " );
      return builder.ToString();
    }

    /// <summary>
    /// Append internal structure to the string builder.
    /// </summary>
    /// <param name="builder">Builder</param>
    /// <returns>Returns whether a separator is appended before the closing text</returns>
    protected bool AppendFieldsTo(StringBuilder builder) {
      // Throws InsufficientExecutionStackException instead of overflowing if the appended patches
      // describe themselves recursively.
      RuntimeHelpers.EnsureSufficientExecutionStack();
      builder.Append( StringResource.ReadString( 172025 ) );
      // Appending an array as an object writes its type name, not its items.
      builder.Append( (object)Columns );
      builder.Append( StringResource.ReadString( 172046 ) );
      builder.Append( (object)Rows );
      builder.Append( StringResource.ReadString( 172065 ) );
      builder.Append( (object)AllElements );
      builder.Append( StringResource.ReadString( 172098 ) );
      // Reading Length and Diameter here queries the connector of AllElements, so describing a
      // grid whose AllElements has no connector can fail inside ToString.
      builder.Append( Length.ToString() );
      builder.Append( StringResource.ReadString( 172139 ) );
      builder.Append( Diameter.ToString() );
      return ResourceData.ReadInt32( 35704 ) != 0;
    }

    /// <summary>
    /// Check instances for equality
    /// </summary>
    /// <param name="left">First instance</param>
    /// <param name="right">Second instance</param>
    public static bool operator ==(ElementGrid left, ElementGrid right) {
      // Same reference, including both null, is equal; a null left with a non-null right is
      // unequal; otherwise Equals decides.
      if ( (object)left != (object)right ) {
        if ( (object)left != null )
          return left.Equals( right );
        return false;
      }
      return true;
    }

    /// <summary>
    /// Check instances for inequality
    /// </summary>
    /// <param name="left">First instance</param>
    /// <param name="right">Second instance</param>
    public static bool operator !=(ElementGrid left, ElementGrid right) {
      // Equality here goes through ObjectEqualityChecker rather than the == operator above, so the
      // two operators stay consistent only while that helper agrees with Equals.
      return (ObjectEqualityChecker.AreEqual(left, right) ? 1 : 0) == 0;
    }

    /// <summary>Serves as the default hash function.</summary>
    public override int GetHashCode() {
      // Combines the contract type, both array references and the all-elements patch with the
      // multiplier -1521134295, matching the fields compared in Equals, so equal grids always hash
      // alike. Arrays hash by reference, not by content.
      return ( ( EqualityComparer<Type>.Default.GetHashCode( EqualityContract ) * -1521134295 + EqualityComparer<PlanarPatch[]>.Default.GetHashCode( _columns ) ) * -1521134295 + EqualityComparer<PlanarPatch[]>.Default.GetHashCode( _rows ) ) * -1521134295 + EqualityComparer<PlanarPatch>.Default.GetHashCode( _allElements );
    }

    /// <summary>Determines whether the specified Object is equal to the current Object.</summary>
    public override bool Equals(object obj) {
      // Any non-ElementGrid argument, or null, becomes null and so compares unequal.
      return Equals( obj as ElementGrid );
    }

    /// <summary>Determines whether the specified instance is equal to the current instance.</summary>
    public bool Equals(ElementGrid other) {
      if ( (object)this != (object)other ) {
        // Arrays are compared by reference through the default comparer, so two grids whose
        // columns hold the same patches in separate arrays are not equal.
        if ( (object)other != null && EqualityContract == other.EqualityContract && EqualityComparer<PlanarPatch[]>.Default.Equals( _columns, other._columns ) && EqualityComparer<PlanarPatch[]>.Default.Equals( _rows, other._rows ) )
          return EqualityComparer<PlanarPatch>.Default.Equals( _allElements, other._allElements );
        return false;
      }
      return true;
    }

    /// <summary>Create a shallow copy.</summary>
    public ElementGrid Clone() {
      // Shallow: arrays and patches are shared with the original.
      return new ElementGrid( this );
    }

    /// <summary>Copy values to parameters.</summary>
    public void Deconstruct(out PlanarPatch[] columns, out PlanarPatch[] rows, out PlanarPatch allElements) {
      columns = Columns;
      rows = Rows;
      allElements = AllElements;
    }
  }
}
