using System;
using System.IO;
using System.Text;
using System.Xml.Serialization;

namespace SydeVel.IO
{
	/// <summary>
	/// Serialization utility
	/// </summary>
	public static class SerializerUtil
	{
		/// <summary>
		/// Checks wether class is serializable. Use this check where require for better performance.
		/// </summary>
		/// <typeparam name="T">type of class to be serialized</typeparam>
		/// <exception cref="InvalidOperationException"><typeparamref name="T"/>is not serializable</exception>
		private static void CheckIsSerializable<T>()
		{
			if(!typeof(T).IsSerializable)
				throw new InvalidOperationException(string.Format("{0} is not serializable", typeof(T).ToString()));
		}
		/// <summary>
		/// Converts xml string to instance of class
		/// </summary>
		/// <typeparam name="T">type of class for deserialization</typeparam>
		/// <param name="input">input xml string</param>
		/// <returns>instance of class deserialized from xml</returns>
		/// <exception cref="InvalidOperationException"><typeparamref name="T"/>is not serializable</exception>
		/// <exception cref="T:System.Xml.Serialization.XmlException">An error was encountered 
		/// during serialization. The original exception is available using the
		/// <see cref="Exception.InnerException"/> property.</exception>
		/// <exception cref="ArgumentNullException">input is null</exception> 
		public static T StringToXml<T>(string input)
		{
			// The check only looks for the [Serializable] attribute. A type XmlSerializer could
			// handle without that attribute is still rejected here.
			CheckIsSerializable<T>();
			T result;
			XmlSerializer serializer = new XmlSerializer(typeof(T));
			// The whole string is parsed as one XML document of type T. A null input fails when
			// the StringReader is built, before any parsing.
			result = (T)serializer.Deserialize(new StringReader(input));
			return result;
		}
		/// <summary>
		/// Saves class to xml file
		/// </summary>
		/// <typeparam name="T">type of class to save</typeparam>
		/// <param name="path">path to file</param>
		/// <param name="xml">class instance to save</param>
		/// <exception cref="InvalidOperationException"><typeparamref name="T"/>is not serializable</exception>
		/// <exception cref="ArgumentException">path is an empty string (""), contains only white space, or contains one or more invalid characters</exception>
		/// <exception cref="T:System.Xml.Serialization.XmlException">An error was encountered 
		/// during serialization. The original exception is available using the
		/// <see cref="Exception.InnerException"/> property.</exception>
		public static void SaveToFile<T>(string path, T xml)
		{
			CheckIsSerializable<T>();
			string absolutePath;
			XmlSerializer serializer = new XmlSerializer(typeof(T));
			absolutePath = Path.GetFullPath(path);
			// FileMode.Create overwrites an existing file. FileShare.None keeps other readers and
			// writers out until Close.
			FileStream writer = new FileStream(absolutePath, FileMode.Create, FileAccess.Write, FileShare.None);
			// If Serialize throws, Close is never reached and the file stays open and partly
			// written.
			serializer.Serialize(writer, xml);
			writer.Close();
		}
		/// <summary>
		/// Saves class to xml file with specified encoding
		/// </summary>
		/// <typeparam name="T">type of class to save</typeparam>
		/// <param name="path">path to file</param>
		/// <param name="xml">class instance to save</param>
		/// <param name="encoding">specifies character ecnoding</param>
		/// <exception cref="InvalidOperationException"><typeparamref name="T"/>is not serializable</exception>
		/// <exception cref="ArgumentException">An error occurred creating the writer.-or - <paramref name="path"/> 
		/// is an empty string (""), contains only white space, or contains one or more invalid characters.- or -<paramref name="path"/> 
		/// refers to a non-file device, such as "con:", "com1:", "lpt1:", etc. in an NTFS environment.</exception> 
		/// <exception cref="T:System.Xml.Serialization.XmlException">An error was encountered 
		/// during serialization. The original exception is available using the
		/// <see cref="Exception.InnerException"/> property.</exception>
		/// <exception cref="ArgumentNullException">encoding is null.</exception>
		public static void SaveToFile<T>(string path, T xml, Encoding encoding)
		{
			CheckIsSerializable<T>();
			string absolutePath = Path.GetFullPath(path);
			XmlSerializer serializer = new XmlSerializer(typeof(T));
			// Passing false for append means an existing file is overwritten rather than extended.
			// The chosen encoding also decides the declaration written in the XML header.
			using (StreamWriter writer = new StreamWriter(absolutePath, false, encoding))
				serializer.Serialize(writer, xml);
		}
		/// <summary>
		/// Loads class from xml file
		/// </summary>
		/// <typeparam name="T">type of class to be deserialized</typeparam>
		/// <param name="path">path to file</param>
		/// <returns>deserialized class from xml</returns>
		/// <exception cref="InvalidOperationException"><typeparamref name="T"/>is not serializable</exception>
		/// <exception cref="ArgumentException">path is an empty string (""), contains only white space, or contains one or more invalid characters</exception>
		/// <exception cref="T:System.Xml.Serialization.XmlException">An error was encountered 
		/// during serialization. The original exception is available using the
		/// <see cref="Exception.InnerException"/> property.</exception>
		/// <exception cref="NotSupportedException">The specified stream does not support seeking. </exception>
		/// <exception cref="FileNotFoundException">path is an empty string (""), contains only white space, or contains one or more invalid characters</exception>
		public static T LoadFromFile<T>(string path)
		{
			CheckIsSerializable<T>();
			T result;
			XmlSerializer deserializer = new XmlSerializer(typeof(T));
			string absolutePath = Path.GetFullPath(path);
			// FileShare.Read lets other readers open the file at the same time, but not writers.
			using (FileStream reader = new FileStream(absolutePath, FileMode.Open, FileAccess.Read, FileShare.Read))
				result = (T)deserializer.Deserialize(reader);
			return result;
		}

		/// <summary>
		/// Loads class from xml file with encoding
		/// </summary>
		/// <typeparam name="T">type of class to be deserialized</typeparam>
		/// <param name="path">path to file</param>
		/// <param name="encoding">out specifies character ecnoding</param>
		/// <returns>deserialized class from xml</returns>
		/// <exception cref="InvalidOperationException"><typeparamref name="T"/>is not serializable</exception>
		/// <exception cref="ArgumentException">path is an empty string (""), contains only white space, or contains one or more invalid characters.</exception>
		/// <exception cref="T:System.Xml.Serialization.XmlException">An error was encountered 
		/// during serialization. The original exception is available using the
		/// <see cref="Exception.InnerException"/> property.</exception>
		/// <exception cref="FileNotFoundException">path is an empty string (""), contains only white space, or contains one or more invalid characters</exception>
		public static T LoadFromFile<T>(string path, out Encoding encoding)
		{
			CheckIsSerializable<T>();
			T result;
			string absolutePath = Path.GetFullPath(path);
			XmlSerializer deserializer = new XmlSerializer(typeof(T));
			// The first reader exists only to detect the encoding. CurrentEncoding reflects a byte
			// order mark only after the first Read. A file with no BOM reports the reader's
			// default, UTF-8.
			using (StreamReader sr = new StreamReader(absolutePath))
			{
				sr.Read();
				encoding = sr.CurrentEncoding;
			}
			// The file is reopened so that deserialization starts at the first byte, not after the
			// character consumed above.
			using (StreamReader reader = new StreamReader(absolutePath))
			{
				result = (T)deserializer.Deserialize(reader);
			}
			return result;
		}
	}
}
