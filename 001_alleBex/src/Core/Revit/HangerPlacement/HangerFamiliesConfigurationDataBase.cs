using System;
using System.Reflection;
using Autodesk.Revit.DB;
using alleBex.Core.Revit.Framework;

namespace alleBex.Core.Revit.HangerPlacement
{
    /// <summary>
    /// Hanger families configuration.
    /// </summary>
    [Serializable]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public abstract class HangerFamiliesConfigurationDataBase : ConfigurationDataBase
    {
        #region Properties
        /// <summary>
        /// Hanger families configurations profiles.
        /// </summary>
        internal abstract HangerFamiliesConfigurationProfileBase[] GetProfiles();

        /// <summary>
        /// Color used for Clash highlight.
        /// </summary>
        public string ClashHighlightColor { get; set; } = SelfHolder1114.Get(Holder0202.Get());

        /// <summary>
        /// The clash highlight color as an ARGB value.
        /// </summary>
        internal int ClashColor => System.Drawing.ColorTranslator.FromHtml(ClashHighlightColor ?? string.Empty).ToArgb();

        /// <summary>
        /// Name of the 3D view used for clash highlighting.
        /// </summary>
        public string ClashView3dName { get; set; } = "Clash 3D";
        #endregion

        #region Constructors
        protected HangerFamiliesConfigurationDataBase()
        {
        }
        #endregion

        #region Private Members
        /// <summary>
        /// Name of the field the configuration is stored under in the document. Renaming it stops
        /// configurations already saved under the old name from being found.
        /// </summary>
        internal override string RevitFieldName
        {
            get { return "Table_HangerFamiliesConfiguration"; }
        }

        /// <summary>
        /// The default data is read from an embedded resource each time the property is read.
        /// Nothing is cached.
        /// </summary>
        internal override string DefaultConfigurationData
        {
            get { return ReflectionExtensions.ReadText(ReflectionExtensions.OpenEmbeddedResource(Assembly.GetExecutingAssembly(), StringResource.ReadString(181225))); }
        }
        #endregion
    }
}
