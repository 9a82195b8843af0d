using System;
using System.Xml.Serialization;
using alleBex.Core.Revit.Framework;

namespace alleBex.Core.Revit.ProductInfo
{
	[Serializable]
	public partial class ProjectConfigurationData : ConfigurationDataBase
	{
		public string ProjectId { get; set; }

		public string ProjectName { get; set; }

		/// <summary>
		/// The id of the project's drawing register folder under which the exported sheets'
		/// folders lie.
		/// </summary>
		public string DrawingRegisterRootFolderId { get; set; }

		public string LastUpdatedValue { get; set; }

		[XmlIgnore]
		internal DateTime LastUpdated
		{
			get
			{
				// Empty, null or unparsable stored text yields DateTime.MinValue rather than
				// throwing.
				if (!DateTime.TryParse(LastUpdatedValue, out DateTime date))
				{
					return DateTime.MinValue;
				}
				return date;
			}
			set
			{
				// Stored as formatted text so the XML serializer, which skips this property, keeps
				// the value.
				LastUpdatedValue = value.ToString(ResourceStrings.GetString(94613));
			}
		}

		/// <summary>
		/// Default comes from a table value; any nonzero value means true.
		/// </summary>
		public bool SyncMaterials { get; set; } = DimensionTable.GetInt32(20604) != 0;


		public string[] MaterialsProfileNames { get; set; } = Array.Empty<string>();


		public int MaterialsLastSentCount { get; set; }

		public int MaterialsLastSentCountPrevious { get; set; }

		public bool SyncLocations { get; set; } = DimensionTable.GetInt32(20608) != 0;

		/// <summary>
		/// The name of the model the configuration was made in: the active model's when it is
		/// created, and the stored one when it is read back.
		/// </summary>
		public string ActiveModelName { get; set; } = DocumentProvider.Document?.Title;


		public ProjectConfigurationData()
		{
		}

		internal override Guid RevitStorageSchemaGuid
		{
			get
			{
				// The schema Guid is parsed from a resource string each time, so it must hold a
				// valid Guid format.
				return new Guid(ResourceStrings.GetString(94505));
			}
		}

		internal override string RevitFieldName
		{
			get
			{
				return ResourceStrings.GetString(94578);
			}
		}

		internal IRevitAddInForm CreateEmptyConfiguration()
		{
			return new ProjectConfigurationData();
		}

		internal override string DefaultConfigurationData
		{
			get
			{
				// Fallback settings come from the current global configuration, not this instance.
				return GlobalUserSettingsDataBase.Get()?.ProjectConfiguration;
			}
		}

		internal void SaveConfiguration()
		{
			ConfigurationStorage.Store<ProjectConfigurationData, ProjectConfigurationData>(GlobalUserSettingsDataBase.Get(), this);
		}
	}
}
