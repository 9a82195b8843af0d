namespace alleBexUtils
{
    /// <summary>
    /// Headings for the HTML-formatted text of the add-in's message boxes.
    /// </summary>
    internal static class Style
    {
        /// <summary>
        /// A main heading: the text bold and larger.
        /// </summary>
        internal static string H2(string text) => "<size=+2><b>" + text + "</b></size>";

        /// <summary>
        /// A minor heading: the text bold.
        /// </summary>
        internal static string H4(string text) => "<b>" + text + "</b>";
    }
}
