/*
 * Implementers return their sleeve settings as one ManualSleeveParameters from a single method.
 */
namespace alleBex.Core.Revit.Sleeves.Forms
{
  #region Namespaces

  #endregion

  internal interface ISleeveParameters
  {
    ManualSleeveParameters GetSleeveParameters();
  }
}
