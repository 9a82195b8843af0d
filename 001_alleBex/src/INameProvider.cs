/*
 * Declares a contract for supplying names as an array and resetting.
 */
namespace alleBex
{
    internal interface INameProvider
    {
        string[] GetNames();

        void Reset();
    }
}
