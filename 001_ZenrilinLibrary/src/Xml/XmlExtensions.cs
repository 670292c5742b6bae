/*
 * Converts any value that XmlSerializer can handle into an XElement and back: it serializes into
 * an in-memory XDocument and deserializes through a reader over the element.
 */
using System.IO;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace Zenrilin.Library.Xml
{
    public static class XmlExtensions
    {
        public static XElement ToXElement<T>(this T value)
        {
            var document = new XDocument();
            using (var writer = document.CreateWriter())
            {
                new XmlSerializer(typeof(T)).Serialize(writer, value);
            }
            // Root is read only after the writer is disposed, so the serialized content has been
            // flushed into the document.
            return document.Root;
        }

        public static T FromXElement<T>(this XElement element)
        {
            using (var reader = element.CreateReader())
            {
                return (T)new XmlSerializer(typeof(T)).Deserialize(reader);
            }
        }
    }
}
