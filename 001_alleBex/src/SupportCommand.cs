/*
 * A second Revit command built like AboutCommand, reading its button text, name, icon, help URL
 * and gate flag from its own resource entries. When it runs it passes one resource string to
 * Cinder3.Invoke and returns a stored result code.
 */
using System;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using alleBex.Core.Revit;
using System.IO;
using DevExpress.LookAndFeel;
using Autodesk.Revit.ApplicationServices;

namespace alleBex
{
    [Regeneration(RegenerationOption.Manual)]
    [Autodesk.Revit.Attributes.Transaction(TransactionMode.Manual)]
    sealed class SupportCommand : ExternalCommandBase
    {
        internal static String HelpLinkUrl { get; set; }

        protected override Boolean RequiresGate
        {
            // This gate flag uses a different resource key from AboutCommand's, so the two
            // commands can be gated separately.
            get { return ResourceData.ReadInt32(34232) != 0; }
        }

        protected override String ButtonText
        {
            get { return Holder0144.Invoke(); }
        }

        protected override String DisplayName
        {
            get { return SingletonHolder0146.Invoke(); }
        }

        public override Stream IconResource
        {
            get { return ReflectionExtensions.OpenEmbeddedResource(IconResourceNames.Invoke(), StringResource.ReadString(167017)); }
        }

        override protected Type CommandType
        {
            get { return TypeResolver.Invoke(ProviderTypeHandle.GetTypeHandle()); }
        }

        public override String HelpUrl
        {
            get { return SelfHolder041.Invoke(); }
        }

        /// <summary>
        /// commandData, message and elements are not read; the command does the same thing every
        /// time it runs.
        /// </summary>
        protected override Autodesk.Revit.UI.Result ExecuteCommand(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            Cinder3.Invoke(StringResource.ReadString(167052));
            return (Autodesk.Revit.UI.Result)ResourceData.ReadInt32(34236);
        }
    }
}
