namespace alleBex
{
    internal static partial class ApiClient
    {
        /// <summary>
        /// The access token of the signed-in account.
        /// </summary>
        internal static string AccessToken { get; set; } = "";

        /// <summary>
        /// The id of the signed-in user, empty when nobody is signed in.
        /// </summary>
        internal static string UserId { get; set; } = "";

        /// <summary>
        /// The id of the signed-in user's company, empty when nobody is signed in.
        /// </summary>
        internal static string CompanyId { get; set; } = "";
    }
}
