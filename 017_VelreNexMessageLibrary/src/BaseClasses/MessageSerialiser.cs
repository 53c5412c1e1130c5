/*
 * Converts request objects to XML text and XML text back to response objects with XmlSerializer,
 * using the run-time type in each case. Serialise writes a bare root element with no XML
 * declaration and no default namespace attributes. Deserialise parses from bytes rather than from
 * the string directly.
 */
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using VelreNexUtilities;

namespace VelreNexMessageLibrary.BaseClasses
{
    public class MessageSerialiser : IMessageSerialiser
    {
        public string Serialise(BaseRequest request)
        {
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.OmitXmlDeclaration = true;
            settings.ConformanceLevel = ConformanceLevel.Document;
            StringBuilder soapBuffer = new StringBuilder();
            XmlWriter writer = XmlWriter.Create(soapBuffer, settings);
            XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
            // Mapping the empty prefix to the empty namespace keeps XmlSerializer from adding its
            // default xmlns:xsi and xmlns:xsd attributes to the root element.
            ns.Add("", "");
            XmlSerializer ser = new XmlSerializer(request.GetType());
            ser.Serialize(writer, request, ns);
            writer.Close();
            return soapBuffer.ToString();
        }

        public BaseResponse Deserialise(string responseString, System.Type responseType)
        {
            BaseResponse response;
            // We need a memory stream because the response can contain a BOM. XmlSerializer
            // discards leading Byte Order Marks from files but not from strings.
            MemoryStream memoryStream = new MemoryStream(CommonFunctions.StringToByte(responseString, Encoding.Default));

            XmlSerializer xmlSerializer = new XmlSerializer(responseType);
            response = (BaseResponse)xmlSerializer.Deserialize(memoryStream);
            memoryStream.Close();
            return response;
        }
    }
}
