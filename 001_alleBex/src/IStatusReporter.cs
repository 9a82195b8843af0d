/*
 * Declares a contract for objects exposing a text status that callers can read and replace.
 */
namespace alleBex
{
    internal interface IStatusReporter
    {
        string Status { get; set; }
    }
}
