using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using alleBex.Core.Revit.Integration;

namespace alleBex.Core.Revit.ProductInfo
{
    /// <summary>
    /// The data (export) profiles the sync dashboard sends the model's materials through.
    /// </summary>
    internal static class DataProfiles
    {
        /// <summary>
        /// The name prefix every profile name starts with: the list of profiles is not narrowed.
        /// </summary>
        internal const string AllProfiles = "";

        /// <summary>
        /// Whether the document has an export profile of the given name whose setup is complete;
        /// otherwise error tells why not.
        /// </summary>
        internal static bool TryValidate(Document document, string profileName, out string error)
        {
            DataProfileDefinition profile;
            try
            {
                profile = document.GetProfileDefinition(profileName, ProfileDirection.Export);
            }
            catch (ArgumentException exception)
            {
                // No name, or no export profile of that name.
                error = exception.Message;
                return false;
            }

            if (!profile.StatusInfo.Validate())
            {
                error = string.Concat(profileName, ": ", profile.StatusInfo.ErrorText);
                return false;
            }

            error = null;
            return true;
        }

        /// <summary>
        /// Sends the materials of the given profiles to the cloud project; elementCount is the
        /// number of elements sent. Every profile is checked first. The cloud service's address
        /// for materials is not part of this build, so nothing is sent and the sync is refused.
        /// </summary>
        internal static bool TrySync(Document document, IEnumerable<string> profileNames, out int elementCount, out string error, IWin32Window owner)
        {
            elementCount = 0;
            foreach (string profileName in profileNames)
            {
                if (!TryValidate(document, profileName, out error))
                {
                    return false;
                }
            }

            error = Strings.MaterialsServiceUnavailable;
            return false;
        }
    }
}
