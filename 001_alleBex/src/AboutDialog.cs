using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Application = Autodesk.Revit.ApplicationServices.Application;

namespace alleBex
{
    /// <summary>
    /// The About box: the product, its version and the details of the Revit session and machine
    /// it runs in, as the system report lists them.
    /// </summary>
    internal sealed class AboutDialog : XtraForm
    {
        private readonly MemoEdit detailsMemoEdit;
        private readonly SimpleButton okButton;

        public AboutDialog()
        {
            detailsMemoEdit = new MemoEdit { Dock = DockStyle.Fill };
            detailsMemoEdit.Properties.ReadOnly = true;
            okButton = new SimpleButton { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            Controls.Add(detailsMemoEdit);
            Controls.Add(okButton);
            AcceptButton = okButton;
            CancelButton = okButton;
            MaximizeBox = false;
            MinimizeBox = false;
            Width = 480;
            Height = 360;
            List<string> lines = new List<string>
            {
                ColorizerSettingsKey.ProductLabel,
                Core.Revit.ProductInfo.API.ProductVersion,
                "",
                GetDetail1(),
                GetDetail2(),
                GetDetail3(),
                "",
            };
            lines.AddRange(GetDetailLines());
            detailsMemoEdit.Lines = lines.ToArray();
        }

        private static Application RevitApplication => DocumentProvider.UIApplication?.Application;

        /// <summary>
        /// The name of the Revit version the add-in runs in.
        /// </summary>
        internal static string GetDetail1() => RevitApplication?.VersionName ?? "";

        /// <summary>
        /// The build of that Revit version.
        /// </summary>
        internal static string GetDetail2() => RevitApplication?.VersionBuild ?? "";

        /// <summary>
        /// The language Revit runs in.
        /// </summary>
        internal static string GetDetail3() => RevitApplication?.Language.ToString() ?? "";

        /// <summary>
        /// The machine's details: operating system, runtime, process width and culture.
        /// </summary>
        internal static IEnumerable<string> GetDetailLines()
        {
            yield return Environment.OSVersion.ToString();
            yield return ".NET " + Environment.Version;
            yield return Environment.Is64BitProcess ? "64-bit" : "32-bit";
            yield return System.Globalization.CultureInfo.CurrentCulture.Name;
        }
    }
}
