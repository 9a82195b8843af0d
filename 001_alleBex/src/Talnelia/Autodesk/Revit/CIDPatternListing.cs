/*
 * Serializable record pairing a name with an array of integer ids, hidden from editor completion
 * lists.
 */
using System;
using System.ComponentModel;

namespace Talnelia.Autodesk.Revit
{
  [Serializable]
  [EditorBrowsable(EditorBrowsableState.Never)]
  public class CIDPatternListing
  {
    #region Constructors
    public CIDPatternListing()
    {
    }
    #endregion
    #region Properties
    public string Name { get; set; }
    /// <summary>
    /// Stays null until assigned; the constructor sets nothing.
    /// </summary>
    public int[] Ids { get; set; }
    #endregion
  }
}
