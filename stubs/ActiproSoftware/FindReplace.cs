// Stands in for ActiproSoftware.SyntaxEditor's find and replace (the view's FindReplace,
// FindReplaceOptions, FindReplaceSearchType, FindReplaceResultSet), which can't be had here.
// Searches the document with System.Text.RegularExpressions.
using System;
using System.Text;
using System.Text.RegularExpressions;

namespace ActiproSoftware.SyntaxEditor
{
	public enum FindReplaceSearchType
	{
		Normal,
		RegularExpression,
		Wildcard
	}

	public class FindReplaceOptions
	{
		public string FindText { get; set; } = string.Empty;
		public string ReplaceText { get; set; } = string.Empty;
		public bool MatchCase { get; set; }
		public bool MatchWholeWord { get; set; }
		public bool SearchUp { get; set; }

		/// <summary>
		/// The stand-in hides no text, so every search covers all of it.
		/// </summary>
		public bool SearchHiddenText { get; set; }

		public bool SearchInSelection { get; set; }
		public FindReplaceSearchType SearchType { get; set; }
	}

	/// <summary>
	/// What one find or replace did: how many matches it selected or replaced, and whether it went past the
	/// end of the searched range and on from its other end.
	/// </summary>
	public class FindReplaceResultSet
	{
		internal FindReplaceResultSet(int count, bool pastSearchStartOffset)
		{
			Count = count;
			PastSearchStartOffset = pastSearchStartOffset;
		}

		public int Count { get; }
		public bool PastSearchStartOffset { get; }
	}

	/// <summary>
	/// Find and replace in an editor's document, from the selection on.
	/// </summary>
	public class FindReplace
	{
		private readonly SyntaxEditor m_Editor;
		private readonly Selection m_Selection;
		private int m_RangeStart, m_RangeEnd, m_MatchStart = -1, m_MatchEnd = -1;

		internal FindReplace(SyntaxEditor editor, Selection selection)
		{
			m_Editor = editor;
			m_Selection = selection;
		}

		/// <summary>
		/// Selects the next match after the selection (before it when searching up), going on from the other
		/// end of the range when none is left.
		/// </summary>
		public FindReplaceResultSet Find(FindReplaceOptions options)
		{
			string text = m_Editor.Document.Text;
			bool newRange = SetRange(options, text);
			Regex regex = Build(options, options.SearchUp);
			int from = newRange ? (options.SearchUp ? m_RangeEnd : m_RangeStart)
				: Math.Max(m_RangeStart, Math.Min(m_RangeEnd, options.SearchUp ? m_Selection.StartOffset : m_Selection.EndOffset));
			Match match = Next(regex, text, from);
			bool wrapped = match == null;
			if (wrapped) match = Next(regex, text, options.SearchUp ? m_RangeEnd : m_RangeStart);
			if (match == null) return new FindReplaceResultSet(0, false);
			m_MatchStart = match.Index;
			m_MatchEnd = match.Index + match.Length;
			m_Selection.Select(m_MatchStart, m_MatchEnd);
			m_Editor.Box.ScrollToCaret();
			return new FindReplaceResultSet(1, wrapped);
		}

		/// <summary>
		/// Replaces the selection when it is a match, then finds the next one.
		/// </summary>
		public FindReplaceResultSet Replace(FindReplaceOptions options)
		{
			string text = m_Editor.Document.Text;
			int start = m_Selection.StartOffset, end = m_Selection.EndOffset, replaced = 0;
			Match match = Build(options, false).Match(text, start);
			if (end > start && match.Success && match.Index == start && match.Length == end - start)
			{
				string replacement = Replacement(options, match);
				m_RangeEnd += replacement.Length - match.Length;
				m_Editor.Document.Text = text.Substring(0, start) + replacement + text.Substring(end);
				m_Selection.Select(start + replacement.Length, start + replacement.Length);
				m_MatchStart = m_MatchEnd = start + replacement.Length;
				replaced = 1;
			}
			FindReplaceResultSet found = Find(options);
			return new FindReplaceResultSet(found.Count + replaced, found.PastSearchStartOffset);
		}

		/// <summary>
		/// Replaces every match in the range (the whole document, or the selection).
		/// </summary>
		public FindReplaceResultSet ReplaceAll(FindReplaceOptions options)
		{
			string text = m_Editor.Document.Text;
			SetRange(options, text);
			int count = 0;
			string result = Build(options, false).Replace(text, m =>
			{
				if (m.Index + m.Length > m_RangeEnd) return m.Value;
				count++;
				return Replacement(options, m);
			}, -1, m_RangeStart);
			if (count > 0) m_Editor.Document.Text = result;
			return new FindReplaceResultSet(count, false);
		}

		/// <summary>
		/// The range searched: the selection when asked (kept while the selection is the last match found),
		/// else the whole document. True when the range is a newly selected one.
		/// </summary>
		private bool SetRange(FindReplaceOptions options, string text)
		{
			int start = m_Selection.StartOffset, end = m_Selection.EndOffset;
			bool newRange = options.SearchInSelection && (start != m_MatchStart || end != m_MatchEnd) && end > start;
			if (!options.SearchInSelection)
			{
				m_RangeStart = 0;
				m_RangeEnd = text.Length;
			}
			else if (newRange)
			{
				m_RangeStart = start;
				m_RangeEnd = end;
			}
			m_RangeEnd = Math.Min(m_RangeEnd, text.Length);
			return newRange;
		}

		/// <summary>
		/// The first match from an offset (backwards for a right-to-left pattern) that lies in the range and
		/// is not the empty match at the offset itself.
		/// </summary>
		private Match Next(Regex regex, string text, int from)
		{
			for (Match match = regex.Match(text, from); match.Success; match = match.NextMatch())
			{
				if (match.Index < m_RangeStart || match.Index + match.Length > m_RangeEnd)
					return null;
				if (match.Length > 0 || match.Index != from)
					return match;
			}
			return null;
		}

		private static string Replacement(FindReplaceOptions options, Match match)
		{
			return options.SearchType == FindReplaceSearchType.RegularExpression ? match.Result(options.ReplaceText) : options.ReplaceText;
		}

		private static Regex Build(FindReplaceOptions options, bool rightToLeft)
		{
			string pattern = options.SearchType == FindReplaceSearchType.RegularExpression ? options.FindText
				: options.SearchType == FindReplaceSearchType.Wildcard ? FromWildcard(options.FindText)
				: Regex.Escape(options.FindText);
			if (options.MatchWholeWord) pattern = @"(?<!\w)(?:" + pattern + @")(?!\w)";
			RegexOptions flags = RegexOptions.Multiline | RegexOptions.CultureInvariant;
			if (!options.MatchCase) flags |= RegexOptions.IgnoreCase;
			if (rightToLeft) flags |= RegexOptions.RightToLeft;
			return new Regex(pattern, flags);
		}

		/// <summary>
		/// * any characters, ? any character, # any digit, [set] and [!set] one character in or not in the set.
		/// </summary>
		private static string FromWildcard(string wildcard)
		{
			var pattern = new StringBuilder();
			for (int i = 0; i < wildcard.Length; i++)
			{
				char c = wildcard[i];
				int close = c == '[' ? wildcard.IndexOf(']', i + 1) : -1;
				if (c == '*') pattern.Append(".*?");
				else if (c == '?') pattern.Append('.');
				else if (c == '#') pattern.Append(@"\d");
				else if (close > i + 1)
				{
					string set = wildcard.Substring(i + 1, close - i - 1).Replace(@"\", @"\\");
					pattern.Append('[').Append(set[0] == '!' ? "^" + set.Substring(1) : set).Append(']');
					i = close;
				}
				else pattern.Append(Regex.Escape(c.ToString()));
			}
			return pattern.ToString();
		}
	}
}
