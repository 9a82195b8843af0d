/*
 * Takes exactly one argument, parses it into a Transform and prints each part, followed by the
 * text the Transform writes back, so the round trip can be compared with the input.
 */
using System;
using Brimeto.Library.Data.Geometry;

namespace TransformText
{
    /// <summary>
    /// Reads a transform's text (Origin:VectorX:VectorY:VectorZ:Scale) and prints its parts and the text it writes back.
    /// </summary>
    internal static class Program
    {
        private static int Main(string[] args)
        {
            if (args.Length != 1)
            {
                Console.Error.WriteLine("usage: TransformText \"x;y;z:x;y;z:x;y;z:x;y;z:scale\"");
                // A wrong number of arguments prints the usage line and exits with 2.
                return 2;
            }

            var transform = new Transform(args[0]);
            Console.WriteLine("origin  " + transform.Origin);
            Console.WriteLine("x axis  " + transform.VectorX);
            Console.WriteLine("y axis  " + transform.VectorY);
            Console.WriteLine("z axis  " + transform.VectorZ);
            Console.WriteLine("scale   " + transform.Scale);
            Console.WriteLine("text    " + transform);
            return 0;
        }
    }
}
