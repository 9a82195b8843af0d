/*
 * Opens a read stream on a URI through a new WebClient; the caller must dispose that stream.
 */
using System;
using System.IO;
using System.Net;

namespace alleBex
{
    internal static class FileCopier
    {
        internal static Stream OpenSource(Uri uri) => new WebClient().OpenRead(uri);
    }
}
