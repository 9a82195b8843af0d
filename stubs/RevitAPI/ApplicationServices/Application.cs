// A stand-in for Revit's API, written from this project's calls; Revit itself can't be had.
using System;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Events;

namespace Autodesk.Revit.ApplicationServices
{
    /// <summary>
    /// The running session: version and language, the documents it opens, and the session's events.
    /// A host raises an event with the matching Raise method.
    /// </summary>
    public class Application
    {
        public string VersionName { get; set; } = string.Empty;

        public string VersionBuild { get; set; } = string.Empty;

        public LanguageType Language { get; set; } = LanguageType.English_USA;

        /// <summary>The shortest curve the session makes, in feet (about 0.8 mm).</summary>
        public double ShortCurveTolerance { get; set; } = 0.0025602645572916664;

        /// <summary>The session's calls that make objects which are not elements.</summary>
        public Creation.Application Create { get; } = new Creation.Application();

        /// <summary>The path of the shared parameter file OpenSharedParameterFile reads.</summary>
        public string SharedParametersFilename { get; set; } = string.Empty;

        public event EventHandler<DocumentClosedEventArgs> DocumentClosed;

        public event EventHandler<DocumentClosingEventArgs> DocumentClosing;

        public event EventHandler<DocumentCreatedEventArgs> DocumentCreated;

        public event EventHandler<DocumentCreatingEventArgs> DocumentCreating;

        public event EventHandler<DocumentOpenedEventArgs> DocumentOpened;

        public event EventHandler<DocumentOpeningEventArgs> DocumentOpening;

        public event EventHandler<DocumentPrintedEventArgs> DocumentPrinted;

        public event EventHandler<DocumentPrintingEventArgs> DocumentPrinting;

        public event EventHandler<DocumentSavedEventArgs> DocumentSaved;

        public event EventHandler<DocumentSavedAsEventArgs> DocumentSavedAs;

        public event EventHandler<DocumentSavingEventArgs> DocumentSaving;

        public event EventHandler<DocumentSavingAsEventArgs> DocumentSavingAs;

        public event EventHandler<DocumentSynchronizedWithCentralEventArgs> DocumentSynchronizedWithCentral;

        public event EventHandler<DocumentSynchronizingWithCentralEventArgs> DocumentSynchronizingWithCentral;

        public event EventHandler<FamilyLoadedIntoDocumentEventArgs> FamilyLoadedIntoDocument;

        public event EventHandler<FamilyLoadingIntoDocumentEventArgs> FamilyLoadingIntoDocument;

        /// <summary>
        /// Opens the file as a document: the stand-in reads no model files, so the document starts empty,
        /// with the file's path and name. DocumentOpening and DocumentOpened are raised around it.
        /// </summary>
        public Document OpenDocumentFile(string fileName)
        {
            if (string.IsNullOrEmpty(fileName))
            {
                throw new Exceptions.ArgumentException("A file name is needed.", nameof(fileName));
            }

            var opening = new DocumentOpeningEventArgs(true);
            RaiseDocumentOpening(opening);
            if (opening.IsCancelled())
            {
                throw new Exceptions.OperationCanceledException("Opening the document was cancelled.");
            }

            var document = new Document
            {
                PathName = fileName,
                Title = System.IO.Path.GetFileNameWithoutExtension(fileName),
            };
            RaiseDocumentOpened(new DocumentOpenedEventArgs(document));
            return document;
        }

        /// <summary>
        /// Writes the part atom of a family file to the XML file: an entry with the family's name as title,
        /// the file's path as id and its last change as updated. The stand-in reads no family contents.
        /// </summary>
        public void ExtractPartAtomFromFamilyFile(string familyFilePath, string xmlFilePath)
        {
            if (!System.IO.File.Exists(familyFilePath))
            {
                throw new Exceptions.ArgumentException("The family file does not exist.", nameof(familyFilePath));
            }

            var entry = new System.Xml.Linq.XElement(
                "entry",
                new System.Xml.Linq.XElement("title", System.IO.Path.GetFileNameWithoutExtension(familyFilePath)),
                new System.Xml.Linq.XElement("id", System.IO.Path.GetFullPath(familyFilePath)),
                new System.Xml.Linq.XElement("updated", System.Xml.XmlConvert.ToString(System.IO.File.GetLastWriteTimeUtc(familyFilePath), System.Xml.XmlDateTimeSerializationMode.Utc)));
            entry.Save(xmlFilePath);
        }

        /// <summary>
        /// Reads the shared parameter file named by SharedParametersFilename: its GROUP lines become groups
        /// and its PARAM lines definitions in them. Gives null when no file is named or the file is missing.
        /// </summary>
        public DefinitionFile OpenSharedParameterFile()
        {
            if (string.IsNullOrEmpty(SharedParametersFilename) || !System.IO.File.Exists(SharedParametersFilename))
            {
                return null;
            }

            var file = new DefinitionFile(SharedParametersFilename);
            var groups = new System.Collections.Generic.Dictionary<string, DefinitionGroup>();
            foreach (string line in System.IO.File.ReadAllLines(SharedParametersFilename))
            {
                string[] cells = line.Split('\t');
                if (cells[0] == "GROUP" && cells.Length >= 3)
                {
                    groups[cells[1]] = file.Groups.Create(cells[2]);
                }
                else if (cells[0] == "PARAM" && cells.Length >= 6 && groups.TryGetValue(cells[5], out DefinitionGroup group) && Guid.TryParse(cells[1], out Guid guid))
                {
                    group.Definitions.Create(new ExternalDefinitionCreationOptions(cells[2], new ForgeTypeId(cells[3]))
                    {
                        GUID = guid,
                        Visible = cells.Length < 7 || cells[6] != "0",
                        Description = cells.Length >= 8 ? cells[7] : string.Empty,
                        UserModifiable = cells.Length < 9 || cells[8] != "0",
                    });
                }
            }

            return file;
        }

        public void RaiseDocumentClosed(DocumentClosedEventArgs args) => DocumentClosed?.Invoke(this, args);

        public void RaiseDocumentClosing(DocumentClosingEventArgs args) => DocumentClosing?.Invoke(this, args);

        public void RaiseDocumentCreated(DocumentCreatedEventArgs args) => DocumentCreated?.Invoke(this, args);

        public void RaiseDocumentCreating(DocumentCreatingEventArgs args) => DocumentCreating?.Invoke(this, args);

        public void RaiseDocumentOpened(DocumentOpenedEventArgs args) => DocumentOpened?.Invoke(this, args);

        public void RaiseDocumentOpening(DocumentOpeningEventArgs args) => DocumentOpening?.Invoke(this, args);

        public void RaiseDocumentPrinted(DocumentPrintedEventArgs args) => DocumentPrinted?.Invoke(this, args);

        public void RaiseDocumentPrinting(DocumentPrintingEventArgs args) => DocumentPrinting?.Invoke(this, args);

        public void RaiseDocumentSaved(DocumentSavedEventArgs args) => DocumentSaved?.Invoke(this, args);

        public void RaiseDocumentSavedAs(DocumentSavedAsEventArgs args) => DocumentSavedAs?.Invoke(this, args);

        public void RaiseDocumentSaving(DocumentSavingEventArgs args) => DocumentSaving?.Invoke(this, args);

        public void RaiseDocumentSavingAs(DocumentSavingAsEventArgs args) => DocumentSavingAs?.Invoke(this, args);

        public void RaiseDocumentSynchronizedWithCentral(DocumentSynchronizedWithCentralEventArgs args) => DocumentSynchronizedWithCentral?.Invoke(this, args);

        public void RaiseDocumentSynchronizingWithCentral(DocumentSynchronizingWithCentralEventArgs args) => DocumentSynchronizingWithCentral?.Invoke(this, args);

        public void RaiseFamilyLoadedIntoDocument(FamilyLoadedIntoDocumentEventArgs args) => FamilyLoadedIntoDocument?.Invoke(this, args);

        public void RaiseFamilyLoadingIntoDocument(FamilyLoadingIntoDocumentEventArgs args) => FamilyLoadingIntoDocument?.Invoke(this, args);
    }
}
