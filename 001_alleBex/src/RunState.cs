/*
 * Lists three run states; Initial is the enum's default value, being zero.
 */
namespace alleBex
{
    internal enum RunState
    {
        Initial,
        Running,
        Completed
    }
}
