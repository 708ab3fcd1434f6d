using System;
using System.Xml.Serialization;
using System.IO;
using System.Xml;
using System.Xml.Schema;
using System.Text;

namespace TORRORIX.Base.Utilities
{
	/// <summary>
	/// XML 序列化类
	/// </summary>
    public static class Serialization
    {
        /// <summary>
        /// The one encoding the XML is written, declared and read back in.
        /// </summary>
        private static readonly Encoding XmlEncoding = Encoding.GetEncoding("gb2312");

        /// <summary>
        /// (一)将系统对象序列化成 XML 字符串
        /// </summary>
        /// <typeparam name="T">序列类型</typeparam>
        /// <param name="obj">序列号对象</param>
        /// <returns>XML格式化的字符串</returns>
        public static string SerializeToXmlString<T>(T obj)
        {
            XmlSerializer xs = new XmlSerializer(typeof(T));
            MemoryStream stream = new MemoryStream();

            // The bytes are written as gb2312 and read back below with gb2312, whatever the system
            // code page is.
            XmlTextWriter xmlWriter = new XmlTextWriter(stream, XmlEncoding);

            // A single empty namespace entry stops the xmlns:xsi and xmlns:xsd attributes from
            // being written on the root element.
            XmlQualifiedName[] nsList ={ new XmlQualifiedName("") };

            xs.Serialize(xmlWriter, obj, new XmlSerializerNamespaces(nsList)); //去掉命名空间

            string stringData = XmlEncoding.GetString(stream.GetBuffer());
            stream.Dispose();

            // GetBuffer returns the whole backing array, with unused bytes after the data, so the
            // trailing '\0' characters are trimmed off.
            return stringData.TrimEnd(new char[] { '\0' });
        }

        /// <summary>
        /// (二)将 XML 字符串反序列化成系统对象
        /// </summary>
        /// <typeparam name="T">系统对象类型</typeparam>
        /// <param name="xmlData">包含XML格式数据的字符串</param>
        /// <param name="obj">反序列化后的结果</param>
        public static void DeserializeFromXmlString<T>(string xmlData, out T obj)
        {
            obj = default(T);

            XmlSerializer xs = new XmlSerializer(typeof(T));
            // Encoded as gb2312, the encoding that SerializeToXmlString declares.
            MemoryStream stream = new MemoryStream(XmlEncoding.GetBytes(xmlData));
            XmlReaderSettings readerSettings = new XmlReaderSettings();
            // DTDs are refused and no resolver is set, so external entities are never fetched
            // while reading.
            readerSettings.DtdProcessing = DtdProcessing.Prohibit;
            readerSettings.XmlResolver = null;
            obj = (T)xs.Deserialize(XmlReader.Create(stream, readerSettings));
        }
    }
}
