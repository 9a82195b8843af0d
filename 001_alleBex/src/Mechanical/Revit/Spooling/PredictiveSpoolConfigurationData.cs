/*
 * Holds user-set spool limits (length, width, height, weight and the full-length-parts flag) as a
 * serializable configuration object, and supplies the base class with the schema GUID, field name,
 * user-scope flag, command info and default content it needs to store and restore that data.
 */
using System;

namespace alleBex.Mechanical.Revit.Spooling
{
    [Serializable]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
	public sealed class PredictiveSpoolConfigurationData : alleBex.Core.Revit.Framework.ConfigurationDataBase
	{
		public PredictiveSpoolConfigurationData()
		{
		}

        public double MaxLength { get; set; }

        public double MaxWidth { get; set; }

        public double MaxHeight { get; set; }

        public int MaxWeight { get; set; }

        public bool SpoolFullLengthParts { get; set; }

	    /// <summary>
	    /// A new Guid is built on every read; the Guid constructor throws if the resource string is
	    /// not in a valid GUID format.
	    /// </summary>
	    internal override Guid RevitStorageSchemaGuid
	    {
	        get { return new Guid(StringResource.ReadString(254487)); }
	    }

	    internal override string RevitFieldName
        {   
	        get { return StringResource.ReadString(254560); }
	    }

        internal override bool IsUserSpecific
        {
            // Any nonzero stored value makes this configuration per user.
            get { return ResourceData.ReadInt32(53664) != 0; }
        }

        internal override ICommandInfo GetCommandInfo()
        {
            return Amber3.Get();
        }

        internal override string DefaultConfigurationData
        {
            get { return InstanceHolder10512.Get().Content; }
        }
    }
}
