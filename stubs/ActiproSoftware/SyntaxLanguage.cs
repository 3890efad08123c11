// Stands in for ActiproSoftware.SyntaxEditor's SyntaxLanguage and SpanIndicator and for
// ActiproSoftware.SyntaxEditor.Addons.Dynamic's DynamicSyntaxLanguage, which can't be had here.
// A language here is the set of keywords the editor colours, read from a plain XML file:
// <Language><Keywords>SELECT FROM ...</Keywords></Language>.
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace ActiproSoftware.SyntaxEditor
{
	public class SyntaxLanguage
	{
		private readonly HashSet<string> m_Keywords = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

		internal SyntaxLanguage(IEnumerable<string> keywords)
		{
			m_Keywords.UnionWith(keywords);
		}

		internal bool IsKeyword(string word)
		{
			return m_Keywords.Contains(word);
		}
	}

	/// <summary>
	/// A named mark over a span of text; the stand-in keeps it and draws nothing.
	/// </summary>
	public class SpanIndicator
	{
		public SpanIndicator(string name)
		{
		}

		/// <summary>
		/// The span's first offset and its length, set when the indicator is added to a document.
		/// </summary>
		public int StartOffset { get; internal set; }
		public int Length { get; internal set; }

		public virtual bool HasFontChange
		{
			get { return true; }
		}
	}
}

namespace ActiproSoftware.SyntaxEditor.Addons.Dynamic
{
	public class DynamicSyntaxLanguage : SyntaxLanguage
	{
		private DynamicSyntaxLanguage(IEnumerable<string> keywords)
			: base(keywords)
		{
		}

		/// <summary>
		/// Reads a language file: the whitespace-separated words of its Keywords elements.
		/// </summary>
		/// <param name="stream">The XML file.</param>
		/// <param name="encryptionKey">0: the file is plain XML, the only form the stand-in reads.</param>
		public static DynamicSyntaxLanguage LoadFromXml(Stream stream, int encryptionKey)
		{
			if (encryptionKey != 0) throw new NotSupportedException("Only plain language files are read.");
			var xml = new XmlDocument();
			xml.Load(stream);
			var words = new List<string>();
			foreach (XmlNode node in xml.GetElementsByTagName("Keywords"))
				words.AddRange(node.InnerText.Split((char[])null, StringSplitOptions.RemoveEmptyEntries));
			return new DynamicSyntaxLanguage(words);
		}
	}
}
