/*
 * Turns objects into XML text and back with XmlSerializer for the type given as T. The file
 * methods only wrap File.ReadAllText or File.WriteAllText around the string methods.
 */
namespace NorreMex.Helpers
{
    using System.IO;
    using System.Xml.Serialization;
    using NorreMex.Common;

    /// <summary>
    /// Serializace a deserializace XML dokumentů.
    /// </summary>
    public static class XmlHelper
    {
        public static T Deserialize<T>(string fileName)
        {
            return DeserializeFromString<T>(File.ReadAllText(fileName));
        }

        public static T DeserializeFromString<T>(string xml)
        {
            using (var reader = new StringReader(xml))
            {
                return (T)new XmlSerializer(typeof(T)).Deserialize(reader);
            }
        }

        public static void Serialize<T>(T obj, string fileName)
        {
            File.WriteAllText(fileName, SerializeToString(obj));
        }

        public static string SerializeToString<T>(T obj)
        {
            using (var writer = new Utf8StringWriter())
            {
                // The serializer is built for typeof(T), not for obj's runtime type, so T must be
                // the concrete type being written.
                new XmlSerializer(typeof(T)).Serialize(writer, obj);
                return writer.ToString();
            }
        }
    }
}
