using Microsoft.VisualBasic.CompilerServices;

namespace alleBex
{
    internal sealed partial class LateBoundItem
    {
        /// <summary>
        /// The workbook's full file name: folder and file.
        /// </summary>
        public string FullName => Conversions.ToString(NewLateBinding.LateGet(this.comObject, null, "FullName", new object[0], null, null, null));

        /// <summary>
        /// Saves the workbook under the file name in the given format, with the password when
        /// one is given.
        /// </summary>
        public void SaveAs(string fileName, FileFormats.SaveFormat format, string password)
        {
            object[] arguments = string.IsNullOrEmpty(password)
                ? new object[] { fileName, (int)format }
                : new object[] { fileName, (int)format, password };
            string[] names = string.IsNullOrEmpty(password)
                ? new[] { "Filename", "FileFormat" }
                : new[] { "Filename", "FileFormat", "Password" };
            NewLateBinding.LateCall(this.comObject, null, "SaveAs", arguments, names, null, null, true);
        }
    }
}
