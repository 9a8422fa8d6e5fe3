using System;
using System.IO;
using System.Xml.Serialization;
using SelvaRa.Scanner.Define.Objects;

namespace SelvaRa.Scanner.Tools
{
    /// <summary>
    /// Writes and reads templates (and parts of them) as XML.
    /// </summary>
    public class XmlSerializationManager
    {
        public string ToXml(object obj)
        {
            StringWriter w = new StringWriter();
            new XmlSerializer(obj.GetType()).Serialize(w, obj);
            return w.ToString();
        }

        public T FromXml<T>(string xml)
        {
            return (T)new XmlSerializer(typeof(T)).Deserialize(new StringReader(xml));
        }

        public void Serialize(object obj, string file)
        {
            using (StreamWriter w = new StreamWriter(file))
                new XmlSerializer(obj.GetType()).Serialize(w, obj);
        }

        /// <summary>Reads a template file; null when it is missing or not a template.</summary>
        public object DeSerialize(string file)
        {
            try
            {
                return FromXml<McTemplate>(File.ReadAllText(file));
            }
            catch
            {
                return null;
            }
        }
    }
}
