// A stand-in for Revit's API, written from this project's calls; Revit itself can't be had.
namespace Autodesk.Revit.DB.ExtensibleStorage
{
    /// <summary>An element that exists only to carry entities.</summary>
    public class DataStorage : Element
    {
        public static DataStorage Create(Document document)
        {
            var storage = new DataStorage();
            document.AddElement(storage);
            return storage;
        }
    }
}
