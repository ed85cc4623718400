using System;
using System.IO;
using System.Xml.Serialization;

namespace AnyUtilsLib
{
	/// <summary>
	/// Persists an object as XML and reads it back; the type passed to each call must match the
	/// object's actual type.
	/// </summary>
	public static class ObjectPersist
	{
		// writing an object to a file
		public static void WriteConfig(Type type, Object obj, string filename)
		{
			XmlSerializer x = new XmlSerializer(type);
			// StreamWriter overwrites an existing file and writes UTF-8.
			TextWriter w = new StreamWriter(filename);
			x.Serialize(w, obj);
			w.Close();
		}

		// reading an object from a file
		public static Object ReadConfig(Type type, string filename)
		{
			XmlSerializer x = new XmlSerializer(type);
			// Throws if the file is missing; the caller handles the first run with no saved
			// configuration.
			using (TextReader r = new StreamReader(filename))
			{
				// The result must be cast to the requested type.
				return x.Deserialize(r);
			}
		}
	}
}
