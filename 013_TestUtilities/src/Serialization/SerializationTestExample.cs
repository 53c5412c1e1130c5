/*
 * A one-string class mapped to a Root element with a Val child, and two tests that round-trip it
 * through the stream and string helpers.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using NUnit.Framework;

namespace TestUtilities.Serialization
{
	[XmlRoot("Root")]
	public class Example
	{
		string myValue;

		/// <summary>
		/// XmlSerializer needs this public parameterless constructor to create instances when
		/// reading.
		/// </summary>
		public Example()
		{
		}

		public Example(string value)
		{
			myValue = value;
		}

		[XmlElement("Val")]
		public string Value
		{
			get
			{
				return myValue;
			}
			set
			{
				myValue = value;
		   }
		}

		/// <summary>
		/// Equality is by Value alone, which the round-trip assertions rely on; a null or
		/// non-Example argument gives false.
		/// </summary>
		public override bool Equals(System.Object obj)
		{
			if(!(obj is Example))
				return false;
			return (obj as Example).Value == this.Value;
		}
	}

	[TestFixture]
	public class SerializationTestExample
	{
		[Test]
		public void ExampleOfSerialization()
		{
			Example testObj = new Example("Hello");
			SerializationTest.CompareAfterSerialization<Example>(testObj);
		}

		[Test]
		public void ExampleOfSerializationString()
		{
			Example testObj = new Example("Hello");
			string result = SerializationTest.SerializeToString<Example>(testObj);
			Assert.IsNotEmpty(result);
			Assert.AreEqual(testObj, SerializationTest.DeserializeFromString<Example>(result));
		}
	}
}
