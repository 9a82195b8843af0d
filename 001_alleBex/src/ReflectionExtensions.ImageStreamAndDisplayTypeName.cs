namespace alleBex {
    using System;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.IO;
    using System.Linq;

    // Members of ReflectionExtensions that first-commit callers use under names no piece defines
    // and that no existing member stands for (/work/renames.md lists the names pointed at existing
    // members).
    internal static partial class ReflectionExtensions {
        /// <summary>
        /// The image as a PNG stream, at its start (ToBitmap reads it back); the caller disposes
        /// it.
        /// </summary>
        public static Stream ToStream(this Image image) {
            if (image == null) return null;
            MemoryStream stream = new MemoryStream();
            image.Save(stream, ImageFormat.Png);
            stream.Position = 0;
            return stream;
        }

        /// <summary>
        /// The type's name as a user reads it: for a runtime proxy or other generated subclass
        /// (a type the compiler or a proxy generator made, with no namespace or marked as
        /// generated) the name of the class it stands for; generic types with their arguments.
        /// </summary>
        public static String GetNonProxyDisplayName(this Type type) {
            if (type == null) return String.Empty;
            while (type.BaseType != null && type.BaseType != typeof(Object) && (String.IsNullOrEmpty(type.Namespace)
                || type.IsDefined(typeof(System.Runtime.CompilerServices.CompilerGeneratedAttribute), false))) {
                type = type.BaseType;
            }
            if (!type.IsGenericType) return type.Name;
            String name = type.Name;
            int tick = name.IndexOf('`');
            if (tick >= 0) name = name.Substring(0, tick);
            return name + "<" + String.Join(", ", type.GetGenericArguments().Select(GetNonProxyDisplayName)) + ">";
        }
    }
}
