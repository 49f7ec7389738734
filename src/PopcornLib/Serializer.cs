namespace PopcornLib
{
    using System.IO;
    using System.Xml.Serialization;

    /// <summary>
    /// XML serialization to and from a string
    /// </summary>
    public static class Serializer
    {
        /// <summary>
        /// Serializes the specified object.
        /// </summary>
        public static string Serialize(object obj)
        {
            using (var writer = new StringWriter())
            {
                new XmlSerializer(obj.GetType()).Serialize(writer, obj);
                return writer.ToString();
            }
        }

        /// <summary>
        /// Deserializes an object of type T from the specified text.
        /// </summary>
        public static T Deserialize<T>(string text)
        {
            using (var reader = new StringReader(text))
            {
                return (T)new XmlSerializer(typeof(T)).Deserialize(reader);
            }
        }
    }
}
