using System.Collections;

namespace alleBex
{
    internal static class ViewFilter
    {
        internal static bool Invoke(IEnumerator enumerator) => enumerator.MoveNext();

        internal static bool Call(IEnumerator enumerator) => enumerator.MoveNext();

        internal static bool Advance(IEnumerator enumerator) => enumerator.MoveNext();

        internal static bool MoveNext(IEnumerator enumerator) => enumerator.MoveNext();

        internal static bool ec2d74bf3d0b90b77cdf0b75d79b761a960(IEnumerator enumerator) => enumerator.MoveNext();
    }
}
