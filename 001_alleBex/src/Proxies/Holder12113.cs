/*
 * Decodes an image from the stream, which must stay open for as long as the image is used.
 */
using System.Drawing;
using System.IO;

namespace alleBex
{
    internal static class Holder12113
    {
        internal static Image FromStream(Stream stream) => Image.FromStream(stream);
    }
}
