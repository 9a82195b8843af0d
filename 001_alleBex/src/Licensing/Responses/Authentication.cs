namespace alleBex.Licensing.Responses
{
    /// <summary>
    /// The licence service's answer to a sign-in: the token later requests carry, and the id of
    /// the signed-in user.
    /// </summary>
    internal sealed class Authentication
    {
        public string Token { get; set; }

        public string UserId { get; set; }
    }
}
