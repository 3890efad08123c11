// Stands in for ActiproSoftware.SyntaxEditor's Document (text, lines, offsets, language, outlining,
// line indicators), which can't be had here. Written from the script viewer's calls.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace ActiproSoftware.SyntaxEditor
{
	/// <summary>
	/// The text an editor shows, kept with "\n" line ends.
	/// </summary>
	public class Document
	{
		private string m_Text = string.Empty;
		private bool m_ReadOnly;
		private SyntaxLanguage m_Language;
		private DocumentLineCollection m_Lines;

		/// <summary>
		/// Raised when the text, the read-only flag or the language changes.
		/// </summary>
		internal event EventHandler Changed;

		public string Text
		{
			get { return m_Text; }
			set
			{
				string text = (value ?? string.Empty).Replace("\r\n", "\n");
				if (text == m_Text) return;
				m_Text = text;
				m_Lines = null;
				OnChanged();
			}
		}

		public bool ReadOnly
		{
			get { return m_ReadOnly; }
			set { m_ReadOnly = value; OnChanged(); }
		}

		public int Length
		{
			get { return m_Text.Length; }
		}

		public DocumentLineCollection Lines
		{
			get { return m_Lines ?? (m_Lines = new DocumentLineCollection(m_Text)); }
		}

		/// <summary>
		/// The language whose keywords the editor colours.
		/// </summary>
		public SyntaxLanguage Language
		{
			get { return m_Language; }
			set { m_Language = value; OnChanged(); }
		}

		/// <summary>
		/// Kept for the callers; the stand-in folds no text, so all text stays visible.
		/// </summary>
		public Outlining Outlining { get; } = new Outlining();

		public SpanIndicatorCollection LineIndicators { get; } = new SpanIndicatorCollection();

		/// <summary>
		/// The zero-based line and character of an offset.
		/// </summary>
		public Position OffsetToPosition(int offset)
		{
			int line = Lines.IndexOf(offset);
			return new Position(line, offset - Lines[line].StartOffset);
		}

		private void OnChanged()
		{
			if (Changed != null) Changed(this, EventArgs.Empty);
		}
	}

	/// <summary>
	/// One line of a document: its zero-based index and the offsets of its first character and of its end
	/// (before the line break).
	/// </summary>
	public class DocumentLine
	{
		internal DocumentLine(int index, int startOffset, int endOffset)
		{
			Index = index;
			StartOffset = startOffset;
			EndOffset = endOffset;
		}

		public int Index { get; }
		public int StartOffset { get; }
		public int EndOffset { get; }
	}

	public class DocumentLineCollection
	{
		private readonly List<DocumentLine> m_Lines = new List<DocumentLine>();

		internal DocumentLineCollection(string text)
		{
			int start = 0;
			for (int end; (end = text.IndexOf('\n', start)) >= 0; start = end + 1)
				m_Lines.Add(new DocumentLine(m_Lines.Count, start, end));
			m_Lines.Add(new DocumentLine(m_Lines.Count, start, text.Length));
		}

		public int Count
		{
			get { return m_Lines.Count; }
		}

		public DocumentLine this[int index]
		{
			get { return m_Lines[index]; }
		}

		/// <summary>
		/// The zero-based index of the line holding an offset; offsets past the end give the last line.
		/// </summary>
		public int IndexOf(int offset)
		{
			int lo = 0, hi = m_Lines.Count - 1;
			while (lo < hi)
			{
				int mid = (lo + hi + 1) / 2;
				if (m_Lines[mid].StartOffset <= offset) lo = mid; else hi = mid - 1;
			}
			return lo;
		}
	}

	/// <summary>
	/// The indicators laid over a document, each over its span of text.
	/// </summary>
	public class SpanIndicatorCollection : Collection<SpanIndicator>
	{
		public void Add(SpanIndicator indicator, int offset, int length)
		{
			indicator.StartOffset = offset;
			indicator.Length = length;
			Add(indicator);
		}
	}

	/// <summary>
	/// A line and a character within it.
	/// </summary>
	public class Position
	{
		internal Position(int line, int character)
		{
			Line = line;
			Character = character;
		}

		public int Line { get; }
		public int Character { get; }
	}

	public class Outlining
	{
		public OutliningMode Mode { get; set; }
	}

	public enum OutliningMode
	{
		None,
		Automatic
	}
}
