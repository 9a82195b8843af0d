namespace Talnelia.Autodesk.Revit
{
  using System;
  using System.IO;
  using System.Xml.Serialization;
  using alleBex;

  public partial class PartAtom
  {
    /// <summary>
    /// Reads the part atom a family file carries: Revit extracts it to a temporary XML file,
    /// which is read into a PartAtom and deleted. A file whose description cannot be read gives
    /// null, unless throwOnError is set, in which case the failure is thrown.
    /// </summary>
    internal static PartAtom FromFamilyFile(string familyPath, bool throwOnError)
    {
      string xmlPath = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xml");
      try
      {
        DocumentProvider.UIApplication.Application.ExtractPartAtomFromFamilyFile(familyPath, xmlPath);
        using (FileStream stream = File.OpenRead(xmlPath))
        {
          return (PartAtom)new XmlSerializer(typeof(PartAtom)).Deserialize(stream);
        }
      }
      catch (Exception)
      {
        if (throwOnError)
        {
          throw;
        }
        return null;
      }
      finally
      {
        if (File.Exists(xmlPath))
        {
          File.Delete(xmlPath);
        }
      }
    }
  }
}
