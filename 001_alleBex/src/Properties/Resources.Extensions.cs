using System.Drawing;

namespace alleBex.Properties
{
    /// <summary>
    /// The texts and images of the extension helpers: the grid column editors, the filter
    /// operator messages and the add-in's icon.
    /// </summary>
    internal sealed partial class Resources
    {
        internal static string ExceptionColumnEditNotValidatable => GetString(nameof(ExceptionColumnEditNotValidatable));

        internal static string VariableName => GetString(nameof(VariableName));

        /// <summary>
        /// The add-in's icon (32 pixels) shown on its message boxes.
        /// </summary>
        internal static Icon brand32
        {
            get
            {
                return ResourceManager.GetObject(nameof(brand32), Culture) as Icon;
            }
        }

        // The names under which ConfigureColumnEditor keeps each kind of column editor in the
        // form's repository. Every kind needs a name of its own, so a name the resources do not
        // hold falls back to the resource key itself.

        internal static string _329 => GetKey(nameof(_329));

        internal static string _346 => GetKey(nameof(_346));

        internal static string _361 => GetKey(nameof(_361));

        internal static string _394 => GetKey(nameof(_394));

        internal static string _398 => GetKey(nameof(_398));

        internal static string _433 => GetKey(nameof(_433));

        internal static string _445 => GetKey(nameof(_445));

        private static string GetKey(string name)
        {
            string value = GetString(name);
            return string.IsNullOrEmpty(value) ? name : value;
        }
    }
}
