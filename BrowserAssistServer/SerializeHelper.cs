/*
 * Converts transfer objects to and from XML text with XmlSerializer; Serialize writes using the
 * object's runtime type, so Deserialize must be given that same type to read the text back.
 */
using System;
using System.IO;
using System.Xml.Serialization;

namespace BrowserAssistServer
{
    /// <summary>
    /// 传输数据的序列化
    /// </summary>
    public static class SerializeHelper
    {
        public static string Serialize(object obj)
        {
            StringWriter writer = new StringWriter();
            new XmlSerializer(obj.GetType()).Serialize(writer, obj);
            return writer.ToString();
        }

        public static object Deserialize(string data, Type type)
        {
            return new XmlSerializer(type).Deserialize(new StringReader(data));
        }
    }
}
