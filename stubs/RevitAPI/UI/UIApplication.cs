// A stand-in for Revit's API (RevitAPIUI), written from this project's calls; Revit itself can't be had.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.UI.Events;

namespace Autodesk.Revit.UI
{
    /// <summary>
    /// The host while add-ins run: the session, the documents open in its windows and the active one.
    /// It stands on the UIControlledApplication the session started with: panes and event handlers
    /// are that application's, so what is registered either way is listed in one place.
    /// </summary>
    public class UIApplication
    {
        private readonly UIControlledApplication controlledApplication;
        private readonly List<UIDocument> openDocuments = new List<UIDocument>();
        private readonly List<RevitCommandId> postedCommands = new List<RevitCommandId>();
        private UIDocument activeUIDocument;

        /// <summary>Starts a new session of its own.</summary>
        public UIApplication()
            : this(new UIControlledApplication())
        {
        }

        public UIApplication(UIControlledApplication application)
        {
            controlledApplication = application ?? throw new ArgumentNullException(nameof(application));
        }

        public Application Application => controlledApplication.ControlledApplication.Application;

        /// <summary>The document in the active window; setting it opens it in this application if it was not.</summary>
        public UIDocument ActiveUIDocument
        {
            get => activeUIDocument;
            set
            {
                if (value != null)
                {
                    Open(value);
                }

                activeUIDocument = value;
            }
        }

        /// <summary>The commands posted, in order; the host runs each once the add-in's command has returned.</summary>
        public IReadOnlyList<RevitCommandId> PostedCommands => postedCommands;

        public event EventHandler<IdlingEventArgs> Idling
        {
            add => controlledApplication.Idling += value;
            remove => controlledApplication.Idling -= value;
        }

        public event EventHandler<ViewActivatingEventArgs> ViewActivating
        {
            add => controlledApplication.ViewActivating += value;
            remove => controlledApplication.ViewActivating -= value;
        }

        public void RegisterDockablePane(DockablePaneId id, string title, IDockablePaneProvider provider) => controlledApplication.RegisterDockablePane(id, title, provider);

        public DockablePane GetDockablePane(DockablePaneId id) => controlledApplication.GetDockablePane(id);

        /// <summary>The host's part: tells the Idling handlers that the host waits for the user, with this application as the sender.</summary>
        public void RaiseIdling() => controlledApplication.OnIdling(this, new IdlingEventArgs());

        public void PostCommand(RevitCommandId commandId) => postedCommands.Add(commandId ?? throw new ArgumentNullException(nameof(commandId)));

        /// <summary>
        /// Makes the document at the path the active one. The stand-in reads no model files: the path
        /// must be that of a document open in this application already.
        /// </summary>
        public UIDocument OpenAndActivateDocument(string fileName)
        {
            if (string.IsNullOrEmpty(fileName))
            {
                throw new Autodesk.Revit.Exceptions.ArgumentException("A path is needed.", nameof(fileName));
            }

            UIDocument document = openDocuments.FirstOrDefault(open => SamePath(open.Document?.PathName, fileName))
                ?? throw new Autodesk.Revit.Exceptions.ArgumentException("No document at " + fileName + " is open, and no model file can be read here.", nameof(fileName));
            ActiveUIDocument = document;
            return document;
        }

        internal void Close(UIDocument document)
        {
            if (document == activeUIDocument)
            {
                throw new Autodesk.Revit.Exceptions.InvalidOperationException("The active document can't be closed.");
            }

            openDocuments.Remove(document);
            document.Application = null;
        }

        internal void OnViewActivating(ViewActivatingEventArgs args) => controlledApplication.OnViewActivating(args);

        private void Open(UIDocument document)
        {
            if (document.Application != null && document.Application != this)
            {
                throw new Autodesk.Revit.Exceptions.InvalidOperationException("The document is open in another application.");
            }

            document.Application = this;
            if (!openDocuments.Contains(document))
            {
                openDocuments.Add(document);
            }
        }

        private static bool SamePath(string a, string b) =>
            !string.IsNullOrEmpty(a) && string.Equals(Path.GetFullPath(a), Path.GetFullPath(b), StringComparison.OrdinalIgnoreCase);
    }
}
