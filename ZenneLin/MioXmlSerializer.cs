using System.IO;
using System.Xml.Serialization;

namespace ZenneLin
{
	/// <summary>
	/// Reads and writes settings objects as XML files.
	/// </summary>
	public class MioXmlSerializer
	{
		protected MioLogger clsLogger;

		public MioXmlSerializer(MioLogger logger)
		{
			clsLogger = logger;
		}

		/// <summary>
		/// A missing file raises FileNotFoundException; malformed XML raises the serializer's
		/// InvalidOperationException.
		/// </summary>
		public T read<T>(string path)
		{
			if (!File.Exists(path))
			{
				throw new FileNotFoundException("File Not Found : " + path, path);
			}
			using (FileStream stream = new FileStream(path, FileMode.Open, FileAccess.Read))
			{
				return (T)new XmlSerializer(typeof(T)).Deserialize(stream);
			}
		}

		public void write<T>(string path, T obj)
		{
			using (FileStream stream = new FileStream(path, FileMode.Create, FileAccess.Write))
			{
				new XmlSerializer(typeof(T)).Serialize(stream, obj);
			}
		}
	}
}
