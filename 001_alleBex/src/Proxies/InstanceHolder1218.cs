/*
 * Runs a validator delegate on one value and returns its result.
 */
namespace alleBex
{
    internal static class InstanceHolder1218
    {
        internal static TResult Call<T, TResult>(Validator2<T, TResult> validator, T value) => validator(value);
    }
}
