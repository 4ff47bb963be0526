using System;
using System.IO;
using System.Text;
using System.Xml.Serialization;

namespace blCnhSystem
{
    /// <summary>
    /// Serializa objetos em arquivos XML ou strings
    /// </summary>
    public class Serializador
    {
        /// <summary>
        /// Serializa o objeto informado em uma string
        /// </summary>
        /// <param name="algumObjeto">Objeto a ser serializado</param>
        /// <returns>String serializada</returns>
        public static string Serializar(object algumObjeto)
        {
            // Serializer type comes from the runtime object, so derived types serialize as
            // themselves.
            var serializer = new XmlSerializer(algumObjeto.GetType());
            // This writer reports UTF-8, so the XML declaration says utf-8 rather than utf-16.
            using (var sw = new Utf8StringWriter())
            {
                serializer.Serialize(sw, algumObjeto);
                return sw.ToString();
            }
        }
        /// <summary>
        /// Desserializa a string informada
        /// </summary>
        /// <param name="xml">string para ser desserializada</param>
        /// <param name="type">Tipo de objeto para processamento da string</param>
        /// <returns>Objeto deserializado</returns>
        public static object Deserializar(string xml, Type type)
        {
            XmlSerializer serializer = new XmlSerializer(type);
            // Bytes are encoded as UTF-8 without a BOM before parsing.
            MemoryStream memStream = new MemoryStream(StringToUTF8ByteArray(xml));
            return serializer.Deserialize(memStream);
        }
        /// <summary>
        /// Converte uma string para array de bytes UTF8
        /// </summary>
        /// <param name="pXmlString">String a ser convertida</param>
        /// <returns>String convertida em array de bytes</returns>
        public static byte[] StringToUTF8ByteArray(String pXmlString)
        {
            UTF8Encoding encoding = new UTF8Encoding();
            byte[] byteArray = encoding.GetBytes(pXmlString);
            return byteArray;
        }
        /// <summary>
        /// Representa um objeto StringWriter com algumas propriedades modificadas
        /// </summary>
        public class Utf8StringWriter : StringWriter
        {
            public override Encoding Encoding { get { return Encoding.UTF8; } }
        }
    }
}
