/*
 * Writes and reads objects as XML through XmlSerializer, using files, streams or an authenticated
 * HTTP GET. Save opens the file and passes it to SerialiseTo. Load opens the file read-only and
 * hands it to LoadFrom, which closes the stream whether or not deserialising succeeds. GetRemote
 * gets its stream from GetWebResponseStream, deserialises it and wraps any failure with the URL.
 */
using System;
using System.Xml.Serialization;
using System.IO;
using System.Net;

namespace VelreNexUtilities
{
    public static class Serialiser
    {
        public static void Save<TObject>(string file, TObject obj)
        {
            // FileMode.Create overwrites any existing file of the same name.
            FileStream fs = new FileStream(file, FileMode.Create);
            SerialiseTo<TObject>(fs, obj);
            fs.Close();
        }
        
        public static void SerialiseTo<TObject>(Stream stream, TObject obj)
        {
            XmlSerializerNamespaces dummyNameSpace = new XmlSerializerNamespaces();
            // Registering an empty prefix for the empty namespace stops the serialiser writing its
            // default xsi and xsd declarations on the root element.
            dummyNameSpace.Add("", "");
            XmlSerializer serialiser = new XmlSerializer(typeof(TObject));
            serialiser.Serialize(stream, obj, dummyNameSpace);

        }

        public static TObject Load<TObject>(string file)
        {
            FileStream fs = new FileStream(file, FileMode.Open, FileAccess.Read);
            return LoadFrom<TObject>(fs);
        }

        public static TObject LoadFrom<TObject>(Stream stream)
        {
            try
            {
                XmlSerializer deserialiser = new XmlSerializer(typeof(TObject));

                TObject obj = (TObject)deserialiser.Deserialize(stream);
                return obj;

            }
            finally
            {
                stream.Close();
            }
        }

        public static TObject GetRemote<TObject>(string url, string user, string password)
        {
            try
            {
                
                Stream s = GetWebResponseStream(url, user, password);


                XmlSerializer deserialiser = new XmlSerializer(typeof(TObject));

                TObject obj = (TObject)deserialiser.Deserialize(s);

                s.Close();
                return obj;
            }catch(Exception ex)
            {
                // Every failure, whether from the network or the XML, is rethrown with the URL
                // prefixed and the original kept as the inner exception.
                throw new BasePearlException(url + " failed: " + ex.Message, ex);
            }
        }
        public static Stream GetWebResponseStream(string url, string user, string password)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            VelreNexUtilities.Http.CertPolicy cert = new VelreNexUtilities.Http.CertPolicy();
            NetworkCredential netCred = new NetworkCredential(user, password);
            request.Credentials = netCred;
            request.Method = "GET";
            request.ContentType = "text/xml";
            // Timeout is in milliseconds, so the request waits at most 20 seconds for a response.
            request.Timeout = 20000;

            WebResponse response = request.GetResponse();
            return response.GetResponseStream();

        }
    }
}
