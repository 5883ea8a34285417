/*
 * Turns a serialisable object into an XmlDocument with chosen namespace prefixes, and saves, loads
 * and stringifies XML documents. All writers use UTF-8 without a byte order mark.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace FenneLia.Utility
{
    /// <summary>
    /// XML dokumenti iz serijaliziranih objekata (e-račun) i datoteke.
    /// </summary>
    static class XmlUtil
    {
        public static XmlDocument CreateXmlDoc<T>(T obj, List<KeyValuePair<string, string>> nsPrefixes)
        {
            var ns = new XmlSerializerNamespaces();
            // Each pair is a prefix followed by a namespace URI; the serializer writes these
            // declarations on the root element.
            foreach (var kv in nsPrefixes)
                ns.Add(kv.Key, kv.Value);

            var doc = new XmlDocument();
            using (var ms = new MemoryStream())
            {
                // The writer must be closed before rewinding, so everything it buffered reaches
                // the stream before doc.Load reads it.
                using (var xw = XmlWriter.Create(ms, new XmlWriterSettings { Encoding = new UTF8Encoding(false) }))
                {
                    new XmlSerializer(typeof(T)).Serialize(xw, obj, ns);
                }
                ms.Position = 0;
                doc.Load(ms);
            }
            return doc;
        }

        public static void SaveXMLFile(string fileName, XmlDocument doc)
        {
            using (var xw = XmlWriter.Create(fileName, new XmlWriterSettings { Encoding = new UTF8Encoding(false), Indent = true }))
            {
                doc.Save(xw);
            }
        }

        public static XmlDocument LoadXMLFile(string fileName, bool preserveWhitespace)
        {
            // Set before Load, since whitespace handling is decided while parsing.
            var doc = new XmlDocument { PreserveWhitespace = preserveWhitespace };
            doc.Load(fileName);
            return doc;
        }

        public static string WriteXMLDocToString(XmlDocument doc)
        {
            // OuterXml also includes an XML declaration node if the document has one.
            return doc.OuterXml;
        }
    }
}
