/*
 * Creates XML documents for plans and appends named child elements to any node, whether a document
 * itself or an element within one.
 */
using System.Xml;

namespace Quest.MaintenancePlan.PL.Utils
{
	/// <summary>
	/// Small helpers for the plan's XML form.
	/// </summary>
	public static class XmlHelper
	{
		public static XmlDocument CreateXmlDocument()
		{
			return new XmlDocument { PreserveWhitespace = false };
		}

		public static XmlElement AppendElement(XmlNode parent, string name)
		{
			// An XmlDocument's OwnerDocument is null, so a document parent creates its own
			// elements.
			XmlDocument document = parent as XmlDocument ?? parent.OwnerDocument;
			return (XmlElement)parent.AppendChild(document.CreateElement(name));
		}
	}
}
