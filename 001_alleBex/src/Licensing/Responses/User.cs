namespace alleBex.Licensing.Responses
{
    /// <summary>
    /// The signed-in user as the licence service describes it.
    /// </summary>
    internal sealed class User
    {
        public string Email { get; set; }

        public string Name { get; set; }
    }
}
