/*
 * Reflection and stream helpers: they copy public properties between objects by name and type,
 * open embedded resources by name suffix and turn their streams into text, bitmaps or icons, and
 * create every concrete type assignable to a given type. They also read constant fields of a given
 * type. CreateCopy relies on CopyProperties, and ToIcon goes through ToBitmap.
 */
namespace alleBex {
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Reflection;
    internal static partial class ReflectionExtensions {
        /// <summary>
        /// The copy is shallow: property values are assigned as they are, so reference-typed
        /// properties end up shared between source and copy.
        /// </summary>
        public static ElementType2 CreateCopy<ElementType2>(this ElementType2 source) where ElementType2 : new() {
            ElementType2 copy = new ElementType2();
            CopyProperties(source, copy);
            return copy;
        }
        public static void CopyProperties<TSource, TDestination>(this TSource source, TDestination destination) {
            // Properties come from the generic type arguments, not the runtime types, so a derived
            // instance passed as its base type only has the base properties copied.
            PropertyInfo[] sourceProperties = typeof(TSource).GetProperties().Where(property => property.GetCustomAttribute<PropertyMarkerAttribute>() == null).Where(property => property.CanRead).ToArray();
            PropertyInfo[] destinationProperties = typeof(TDestination).GetProperties().Where(property => property.GetCustomAttribute<PropertyMarkerAttribute>() == null).Where(property => property.CanWrite).ToArray();
            Func<PropertyInfo, bool> hasMatchingProperty = sourceProperty => destinationProperties.Any(destinationProperty => destinationProperty.Name == sourceProperty.Name);

            foreach (var sourceProperty in sourceProperties.Where(hasMatchingProperty)) {
                // The name and the type must both match. For example, a source int Count and a
                // destination long Count are skipped.
                var destinationProperty = destinationProperties.Where(candidate => candidate.Name == sourceProperty.Name).FirstOrDefault(candidate => candidate.PropertyType == sourceProperty.PropertyType);
                if (destinationProperty == null) continue;
                destinationProperty.SetValue(destination, sourceProperty.GetValue(source, null), null);
            }
        }

        public static Stream OpenEmbeddedResource(this Assembly assembly, string resourceName) {
            try {
                var names = assembly.GetManifestResourceNames();
                // The match is case-insensitive on the dot-prefixed suffix, so "logo.png" finds
                // "alleBex.Resources.Logo.PNG". If no resource matches, First throws and the catch
                // below reports the name.
                var fullName = names.First(name => name.EndsWith("." + resourceName, StringComparison.OrdinalIgnoreCase));
                Stream stream = assembly.GetManifestResourceStream(fullName);

                return stream;
            }
            catch { throw new Exception("Error accesing resource: " + resourceName); }
        }
        public static string ReadText(this Stream stream) {
            if (stream == null) return null;
            // Disposing the reader also closes the stream it was given.
            using (StreamReader reader = new StreamReader(stream)) {
                return reader.ReadToEnd();
            }
        }
        public static Icon ToIcon(this Stream stream) {
            if (stream != null) {
                return Icon.FromHandle(stream.ToBitmap().GetHicon());
            }
            return null;
        }

        public static Bitmap ToBitmap(this Stream stream) {
            if (stream == null) return null;
            return (Bitmap)Bitmap.FromStream(stream);
        }

        public static AssemblyMetadata WrapAssembly(this Assembly assembly) {
            return new AssemblyMetadata(assembly);
        }
        public static IEnumerable<ElementType2> GetImplementations<ElementType2>(this Assembly assembly) {
            var type = typeof(ElementType2);
            // Types are created lazily as the result is enumerated, each through its parameterless
            // constructor. The requested type itself is included when it is concrete.
            return assembly.GetTypes().Where(candidate => !candidate.IsAbstract).Where(type.IsAssignableFrom).Select(candidate => (ElementType2)Activator.CreateInstance(candidate));
        }
        /// <summary>
        /// parses object property name as a string
        /// </summary>
        public static String GetMemberName<TSource, TProperty>(this TSource source, Expression<Func<TSource, TProperty>> expression) {
            // Only a direct property access such as x => x.Name is handled here.
            return ((expression.Body as MemberExpression).Member as PropertyInfo).Name;
        }
        public static IEnumerable<TExtract> GetConstants<TSource, TExtract>() {
            return GetConstants<TExtract>(typeof(TSource));
        }
        public static IEnumerable<TExtract> GetConstants<TExtract>(this Type type) {
            var fields = type.GetFields();
            // Only const fields whose declared type is exactly TExtract are returned.
            return fields.Where(field => field.IsLiteral == true).Where(field => field.FieldType == typeof(TExtract)).Select(field => (TExtract)field.GetRawConstantValue());
        }
        /// <summary>
        /// Non-serializable types yield null. Otherwise a parameterless constructor is required.
        /// </summary>
        public static Object CreateIfSerializable(this Type type) {
            if (!type.IsSerializable) return null;
            return Activator.CreateInstance(type);
        }
    }
}
