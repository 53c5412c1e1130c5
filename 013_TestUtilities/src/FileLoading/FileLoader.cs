/*
 * Reads a whole file into a string, then closes the reader and the stream.
 */
using System.IO;

namespace TestUtilities.FileLoading
{
	public static class FileLoader
	{
		public static string Load(string filename)
		{
			// Throws if the file does not exist.
			FileStream test = new FileStream(filename,FileMode.Open);
			StreamReader input = new StreamReader(test); 
			string tInput = input.ReadToEnd();
			input.Close();
			test.Close();
			return tInput;
		}
	}
}
