using System;
using System.ComponentModel;
using System.Xml;
using System.Xml.Serialization;
using Autodesk.Revit.DB;

namespace alleBex.Core.Revit.UI {
	/// <summary>
	/// Represents a set of rememberend information about
	/// dialogs that were shown to a user.
	/// </summary>
	[Serializable]
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class SuppressedDialogsRememberedData
	{
		/// <summary>
		/// Gets or sets the list of messages that the user has already seen.
		/// </summary>
		public SuppressibleDialogMessage[] Messages { get; set; } = Array.Empty<SuppressibleDialogMessage>();

		/// <summary>
		/// Unmapped elements - preserved to maintain compatibility when reading old data.
		/// </summary>
		[XmlAnyElement]
		public XmlElement[] UnmappedElements { get; set; }
	}

	/// <summary>
	/// Holds information about a dialog message that has been seen by the user.
	/// </summary>
	[Serializable]
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class SuppressibleDialogMessage : IStatusProvider
	{
		/// <summary>
		/// The tracker is excluded from binary serialization and rebuilt by the constructor, so a
		/// deserialized message starts out marked as changed.
		/// </summary>
		[NonSerialized]
		private readonly ChangeTracker statusInfo;

		/// <summary>
		/// Default constructor.
		/// </summary>
		public SuppressibleDialogMessage()
		{
			//Always set as changed at creation, to remember creation time.
			statusInfo = new ChangeTracker(true, StringFuncCache.Cache);
		}

		/// <summary>
		/// Unmapped elements - preserved to maintain compatibility when reading old data.
		/// </summary>
		[XmlAnyElement]
		public XmlElement[] UnmappedElements { get; set; }

		/// <summary>
		/// Gets or sets the feature that was being performed when the dialog was displayed.
		/// </summary>
		public string Feature { get; set; }

		/// <summary>
		/// Gets or sets the title of the message.
		/// </summary>
		public string Title { get; set; }

		/// <summary>
		/// Gets or sets the message part of the dialog.
		/// </summary>
		public string Message { get; set; }

		/// <summary>
		/// Gets or sets whether this message has been suppressed.
		/// </summary>
		public bool IsSuppressed { get; set; }

		/// <summary>
		/// Gets whether the message has changed since the configuration
		/// file for the tool has been last saved.
		/// </summary>
		public ChangeTracker StatusInfo
		{
			// Read-only so the tracker created in the constructor stays the one used to judge
			// whether the message needs saving.
			get { return statusInfo; }
		}
	}
}
