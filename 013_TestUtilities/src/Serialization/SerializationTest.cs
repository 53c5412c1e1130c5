/*
 * NUnit helpers that send objects through XmlSerializer and back. The stream round trip serializes
 * into memory, rewinds, and deserializes, and CompareAfterSerialization asserts that the copy
 * equals the original. The string methods serialize to text and parse text back, so tests can also
 * inspect or supply the XML.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using System.Xml;
using System.Text;
using NUnit.Framework;

namespace TestUtilities.Serialization
{
	public class SerializationTest
	{
		public static void CompareAfterSerialization<T>(T obj)
		{
			// AreEqual goes through the type's Equals, so without an override the new deserialized
			// instance compares unequal.
			Assert.AreEqual(obj, SerializeDeserialize<T>(obj), "Object not preserved through serialization");
		}

		public static T SerializeDeserialize<T>(T obj)
		{
			MemoryStream memStream = new MemoryStream(20000);
			XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
			ns.Add("","");
			XmlSerializer serialiser = new XmlSerializer(typeof(T));
			serialiser.Serialize(memStream, obj);
			// Rewinds so Deserialize reads from the start rather than from the end of the written
			// XML.
			memStream.Seek(0, SeekOrigin.Begin);
			return (T)serialiser.Deserialize(memStream);
		}

		public static T DeserializeFromString<T>(string xml)
		{
			// The text is read as characters, so any encoding named in its declaration is not applied.
			StringReader textIn = new StringReader(xml);
			XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
			ns.Add("","");
			XmlSerializer serialiser = new XmlSerializer(typeof(T));
			XmlReaderSettings settings = new XmlReaderSettings();
			// A document with a DOCTYPE throws instead of being processed, and no external
			// resources are fetched.
			settings.DtdProcessing = DtdProcessing.Prohibit;
			settings.XmlResolver = null;
			return (T)serialiser.Deserialize(XmlReader.Create(textIn, settings));
		}

		public static string SerializeToString<T>(T obj)
		{
			StringWriter stringOut = new StringWriter();
			XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
			ns.Add("","");
			XmlSerializer serialiser = new XmlSerializer(typeof(T));
			serialiser.Serialize(stringOut, obj);
			return stringOut.GetStringBuilder().ToString();
		}

	}
}
