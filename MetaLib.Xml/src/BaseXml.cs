#region

using System;
using System.IO;
using System.Text;
using System.Xml.Serialization;

#endregion

namespace MetaLib.Xml
{
	/// <summary>
	/// Based XMl class that exposes a strongly-typed way to deal with XML
	/// </summary>
	/// <typeparam name="T">Specify the type of the class that XML will represent</typeparam>
	public class BaseXml<T>
	{
		/// <summary>
		/// Check if type T is serializable
		/// </summary>
		private static void CheckIsSerializable()
		{
			// IsSerializable reflects the [Serializable] attribute, which XmlSerializer itself
			// does not require, so types without it are rejected even if they could be written as
			// XML.
			if (!typeof (T).IsSerializable)
			{
				throw new InvalidOperationException(string.Format("{0} is not serializable", typeof (T)));
			}
		}

		/// <summary>
		/// Convert a string into XML instance
		/// Warning: variabled Input will not be validated by length or nulls
		/// </summary>
		/// <param name="input">Input string</param>
		/// <returns>Instance of T with all data loaded from xml string</returns>
		public static T StringToXml(string input)
		{
			CheckIsSerializable();

			var s = new XmlSerializer(typeof (T));
			var r = new StringReader(input);
			var result = (T) s.Deserialize(r);

			return result;
		}

		/// <summary>
		/// Saves XML to a file. UTF-8 encoding used.
		/// </summary>
		/// <param name="path">File path</param>
		/// <param name="xml">Object to save</param>
		public static void SaveToFile(string path, T xml)
		{
			CheckIsSerializable();

			var serializer = new XmlSerializer(typeof (T));
			string fullPath = Path.GetFullPath(path);
			// FileMode.Create truncates an existing file, so a failed save destroys the previous
			// contents.
			var stream = new FileStream(fullPath, FileMode.Create, FileAccess.Write, FileShare.None);

			serializer.Serialize(stream, xml);

			// The stream is closed only on success; if Serialize throws, the file handle stays
			// open and the file is left partly written.
			stream.Close();
		}

		/// <summary>
		/// Saves XML to a file, forcing to use a specified encoding
		/// </summary>
		/// <param name="path">File to save in</param>
		/// <param name="xml">Object to save</param>
		/// <param name="encoding">Encoding</param>
		public static void SaveToFile(string path, T xml, Encoding encoding)
		{
			CheckIsSerializable();

			string fullPath = Path.GetFullPath(path);
			var serializer = new XmlSerializer(typeof (T));

			// Passing false overwrites rather than appends, and the chosen encoding is also what
			// the XML declaration will name.
			using (var stream = new StreamWriter(fullPath, false, encoding))
			{
				serializer.Serialize(stream, xml);
			}
		}

		/// <summary>
		/// Load XML object from a file
		/// </summary>
		/// <param name="path">File path</param>
		/// <returns>Object loaded from file</returns>
		public static T LoadFromFile(string path)
		{
			CheckIsSerializable();

			var serializer = new XmlSerializer(typeof (T));
			string fullPath = Path.GetFullPath(path);
			T result;

			// FileShare.Read lets other readers open the file at the same time but blocks writers
			// until loading ends.
			using (FileStream stream = new FileStream(fullPath, FileMode.Open, FileAccess.Read, FileShare.Read))
			{
				result = (T) serializer.Deserialize(stream);
			}

			return result;
		}

		/// <summary>
		/// Load XML object from a file, automatically recognizing encoding.
		/// </summary>
		/// <param name="path">File path</param>
		/// <param name="encoding">Output encoding of the file</param>
		/// <returns>Object loaded from a file</returns>
		public static T LoadFromFile(string path, out Encoding encoding)
		{
			CheckIsSerializable();

			string fullPath = Path.GetFullPath(path);
			var serializer = new XmlSerializer(typeof (T));
			T result;

			using (var sr = new StreamReader(fullPath))
			{
				// StreamReader detects the encoding only after the first read, so CurrentEncoding
				// is valid here only after this Read; before it, it still reports the default
				// UTF-8.
				sr.Read();
				encoding = sr.CurrentEncoding;
			} // we need to open stream second time because when stream is opened and ignore is not disposed - autodetect will not work.

			// A fresh reader is opened because the first one has already consumed a character; the
			// serializer must start at the beginning of the file.
			using (StreamReader stream = new StreamReader(fullPath))
			{
				result = (T) serializer.Deserialize(stream);
			}
			return result;
		}
	}
}
