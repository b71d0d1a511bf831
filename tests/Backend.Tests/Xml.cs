/*
 * Serializes any value to an XML string and reads it back with a fresh XmlSerializer for T, so the
 * tests can compare saved strings and loaded objects.
 */
using System.IO;
using System.Xml.Serialization;

namespace Backend.Tests
{
    /// <summary>
    /// Saves and loads with XmlSerializer, as the library's callers do.
    /// </summary>
    internal static class Xml
    {
        public static string Save<T>(T value)
        {
            using (StringWriter writer = new StringWriter())
            {
                new XmlSerializer(typeof(T)).Serialize(writer, value);
                return writer.ToString();
            }
        }

        public static T Load<T>(string xml)
        {
            using (StringReader reader = new StringReader(xml))
            {
                return (T)new XmlSerializer(typeof(T)).Deserialize(reader);
            }
        }
    }
}
