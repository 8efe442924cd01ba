using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace zlib
{
    /// <summary>
    /// 公共方法
    /// </summary>
    public static class CommonClass
    {
        /// <summary>
        /// 对象序列化为 UTF-8 XML 字节
        /// </summary>
        public static List<byte> XmlSerializerToByte<T>(T obj)
        {
            using (var ms = new MemoryStream())
            {
                using (var writer = XmlWriter.Create(ms, new XmlWriterSettings { Encoding = new UTF8Encoding(false) }))
                    new XmlSerializer(typeof(T)).Serialize(writer, obj);
                return ms.ToArray().ToList();
            }
        }

        /// <summary>
        /// XML 字节反序列化，不是该类型的 XML 时返回 null
        /// </summary>
        public static T DeXmlSerializer<T>(List<byte> data) where T : class
        {
            try
            {
                using (var ms = new MemoryStream(data.ToArray()))
                    return (T)new XmlSerializer(typeof(T)).Deserialize(ms);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// 字节转为大写十六进制文本，每字节两位
        /// </summary>
        public static string ToX2String(List<byte> data)
        {
            var sb = new StringBuilder(data.Count * 2);
            foreach (byte b in data)
                sb.Append(b.ToString("X2"));
            return sb.ToString();
        }
    }
}
