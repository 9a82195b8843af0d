/*
 * Serializable direction choice; by declaration order, Export is 0 and Import is 1.
 */
namespace alleBex.Core.Revit.Integration
{
  #region Namespaces
using System;
#endregion

  [Serializable]
  public enum ProfileDirection
  {
    Export,

    Import
  }
}
