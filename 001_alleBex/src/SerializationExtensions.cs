using System;
using System.IO;
using System.Xml.Serialization;

namespace alleBex
{
    /// <summary>
    /// Extension methods that turn objects into XML text with XmlSerializer, read it back, and
    /// write it to files.
    /// </summary>
    internal static class SerializationExtensions
    {
        /// <summary>
        /// An object extension method that deserialize a XML because a class exist.
        /// </summary>
        /// <typeparam name="T">Objeto para deserializar</typeparam>
        /// <param name="xml">Conteúdo em XML</param>
        /// <param name="removeNamespaces">True para remover os NameSpaces</param>
        /// <param name="suppressExceptions">True para não retornar exception</param>
        /// <returns></returns>
        public static T Deserialize<T>(this string xml, bool removeNamespaces = false, bool suppressExceptions = false)
        {
            // The inner call does not pass suppressExceptions, so its failures reach this filter.
            // With the flag set, a failed parse or a null result cast to a value type returns
            // default(T).
            try { return (T)xml.Deserialize(typeof(T), removeNamespaces); } catch when (suppressExceptions == true) { return default; }
        }

        /// <summary>
        /// An object extension method that deserialize a XML because a class exist.
        /// </summary>
        /// <param name="xml">Conteúdo em XML</param>
        /// <param name="type">Tipo da classe para deserializar</param>
        /// <param name="removeNamespaces">True para remover os NameSpaces</param>
        /// <param name="suppressExceptions">True para não retornar exception</param>
        /// <returns></returns>
        public static object Deserialize(this string xml, Type type, bool removeNamespaces = false, bool suppressExceptions = false)
        {
            // With suppressExceptions false the filter never matches, so every exception,
            // including the null check below, reaches the caller unchanged.
            try
            {
                if (xml == null)
                    throw new ArgumentNullException(nameof(xml));

                /*
                 * Remove NameSpace
                 * Sometimes the Xml can have a NameSpace added on versioning, so it's better
                 * to remove the NameSpace because the class don't use NameSpace
                 */
                if (removeNamespaces)
                    xml = xml.RemoveNamespaces();

                // The reader is disposed in the finally block whether or not deserialization
                // throws.
                StringReader reader = new StringReader(xml);
                try { return new XmlSerializer(type).Deserialize(reader); }
                finally
                {
                    if (reader != null)
                        ((IDisposable)reader).Dispose();
                }
            }
            catch when (suppressExceptions == true) { return null; }
        }

        /// <summary>
        /// An object extension method that serialize object to a XML.
        /// </summary>
        /// <typeparam name="T">Objeto para serializar</typeparam>
        /// <param name="value">Parameter to be serialize</param>
        /// <returns>XMl string</returns>
        public static string Serialize<T>(this T value)
        {
            // The writer is disposed in the finally block even when serialization throws.
            StringWriter writer = new StringWriter();
            try
            {
                // This uses the runtime type rather than T, so a derived instance keeps its own
                // members. A null value throws here before any XML is produced.
                new XmlSerializer(value.GetType()).Serialize(writer, value);

                return writer.ToString();
            }
            finally
            {
                if (writer != null)
                    ((IDisposable)writer).Dispose();
            }
        }

        /// <summary>
        /// An object extension method that serialize object to a XML.
        /// </summary>
        /// <param name="value">Parameter to be serialize</param>
        /// <returns>XMl in the path</returns>
        public static void SaveToFile(this object value, string path)
        {
            // When the serialized text is null or empty, nothing is written and any existing file
            // is left as it was.
            string xml = value.Serialize();
            if (StringExtensions.IsNullOrEmpty(xml))
                return;

            // A bare file name gives an empty directory, which is skipped, so the file goes to the
            // current working directory.
            string directory = Path.GetDirectoryName(path);
            if (!string.IsNullOrEmpty(directory) && !Directory.Exists(directory))
                Directory.CreateDirectory(directory);

            // This replaces any existing file at the path.
            File.WriteAllText(path, xml);
        }
    }
}
