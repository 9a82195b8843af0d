using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using alleBex.Core.Revit.Framework;

namespace alleBex
{
    /// <summary>
    /// Reads and writes the add-in's data as XML: configurations, libraries, layouts and lists.
    /// A source is either XML text or the path of a file that holds it. Reading never throws: a
    /// source that is missing or does not hold the type gives null, and the failure is logged
    /// and/or shown when asked.
    /// </summary>
    internal static class LibraryDataFactory
    {
        /// <summary>
        /// Reads an object of the given type from XML text or from the file at the given path.
        /// </summary>
        public static object Create(string source, Type type, bool logErrors, bool showErrors)
        {
            try
            {
                string text = ReadSource(source);
                if (string.IsNullOrEmpty(text))
                {
                    return null;
                }
                using (StringReader reader = new StringReader(text))
                {
                    return new XmlSerializer(type).Deserialize(reader);
                }
            }
            catch (Exception exception)
            {
                ReportError(exception, type, logErrors, showErrors);
                return null;
            }
        }

        public static T Create<T>(string source, bool logErrors, bool showErrors) => Create(source, typeof(T), logErrors, showErrors) is T value ? value : default(T);

        /// <summary>
        /// Reads an object from the file at the given path (or from XML text).
        /// </summary>
        public static T Load<T>(string path, bool logErrors, bool showErrors) => Create<T>(path, logErrors, showErrors);

        /// <summary>
        /// The object as XML text, serialized as its own type.
        /// </summary>
        public static string Serialize<T>(T value)
        {
            if (value == null)
            {
                return null;
            }
            XmlSerializer serializer = new XmlSerializer(value.GetType());
            StringBuilder text = new StringBuilder();
            using (XmlWriter writer = XmlWriter.Create(text, new XmlWriterSettings { Indent = true }))
            {
                serializer.Serialize(writer, value);
            }
            return text.ToString();
        }

        /// <summary>
        /// Writes the object as XML to the file at the given path, creating its folder if needed.
        /// </summary>
        public static void Save(object value, string path)
        {
            string directory = Path.GetDirectoryName(path);
            if (!string.IsNullOrEmpty(directory) && !Directory.Exists(directory))
            {
                Directory.CreateDirectory(directory);
            }
            File.WriteAllText(path, Serialize(value));
        }

        /// <summary>
        /// The elements of the object's XML: one for each of its serialized members.
        /// </summary>
        public static XmlElement[] GetElements(object value)
        {
            XmlDocument document = new XmlDocument();
            document.LoadXml(Serialize(value));
            return document.DocumentElement.ChildNodes.OfType<XmlElement>().ToArray();
        }

        /// <summary>
        /// Sets each member of the target that one of the elements names to the value the element
        /// holds; the other members keep their values.
        /// </summary>
        public static void ApplyElements(object target, XmlElement[] elements)
        {
            foreach (XmlElement element in elements ?? new XmlElement[0])
            {
                PropertyInfo property = target.GetType().GetProperty(element.Name, BindingFlags.Public | BindingFlags.Instance);
                if (property == null || !property.CanWrite)
                {
                    continue;
                }
                XmlSerializer serializer = new XmlSerializer(property.PropertyType, new XmlRootAttribute(element.Name));
                using (XmlNodeReader reader = new XmlNodeReader(element))
                {
                    property.SetValue(target, serializer.Deserialize(reader));
                }
            }
        }

        private static string ReadSource(string source)
        {
            if (string.IsNullOrEmpty(source) || source.TrimStart().StartsWith("<", StringComparison.Ordinal))
            {
                return source;
            }
            return File.Exists(source) ? File.ReadAllText(source) : null;
        }

        private static void ReportError(Exception exception, Type type, bool logErrors, bool showErrors)
        {
            if (logErrors)
            {
                ApplicationBase.Logger.LogError(exception);
            }
            if (showErrors)
            {
                Dialogs.ShowError(string.Concat(type.Name, ": ", exception.Message), type.Name);
            }
        }
    }
}
