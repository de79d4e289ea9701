using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace TaldaVio
{
	/// <summary>
	/// Helpers shared by the Vetis service calls.
	/// </summary>
	public static class VetisGlobal
	{
		/// <summary>
		/// Writes a Mercury request object as the XML element that goes into the application data.
		/// The element name and namespace come from the type's XmlRoot.
		/// </summary>
		public static XmlElement Serialize(object request)
		{
			var serializer = new XmlSerializer(request.GetType());
			var document = new XmlDocument();
			using (var stream = new MemoryStream())
			{
				serializer.Serialize(stream, request);
				stream.Position = 0;
				document.Load(stream);
			}
			return document.DocumentElement;
		}
	}
}
