using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml;
using Quest.MaintenancePlan.PL.Core;
using Quest.MaintenancePlan.PL.Utils.Exceptions;

namespace Quest.MaintenancePlan.PL.Utils.Objects
{
	/// <summary>
	/// Which pattern list of a database selection is edited.
	/// </summary>
	public enum WildcardSelectedType
	{
		/// <summary>Databases to take, by wildcard.</summary>
		IncludeWildcard,
		/// <summary>Databases to take, by regular expression.</summary>
		IncludeRegex,
		/// <summary>Databases to leave out, by wildcard.</summary>
		ObjectName,
		/// <summary>Databases to leave out, by regular expression.</summary>
		Regular,
	}

	/// <summary>
	/// A list of name patterns, wildcards (* any characters, ? one character) or regular
	/// expressions, matched without regard to case, with the patterns typed before.
	/// </summary>
	[EditUI("WildCardEditUI")]
	public class Wildcard : Element
	{
		private const int HistorySize = 10;
		private readonly ArrayList patterns = new ArrayList();
		private readonly ArrayList history = new ArrayList();
		private readonly Func<IEnumerable<string>> names;

		/// <param name="isRegex">True for regular expressions.</param>
		/// <param name="caption">The caption of its dialog.</param>
		/// <param name="names">The names the patterns are matched against.</param>
		public Wildcard(bool isRegex, string caption, Func<IEnumerable<string>> names)
		{
			IsRegex = isRegex;
			WilcardCaption = caption;
			this.names = names;
		}

		public bool IsRegex { get; private set; }

		public string WilcardCaption { get; private set; }

		/// <summary>
		/// The patterns typed before, the latest first.
		/// </summary>
		public IList History
		{
			get { return history; }
		}

		/// <summary>
		/// A copy of the patterns.
		/// </summary>
		public ArrayList Array
		{
			get { return new ArrayList(patterns); }
		}

		/// <summary>
		/// The patterns joined by "; ", as the selection shows them.
		/// </summary>
		public string Caption
		{
			get { return string.Join("; ", patterns.Cast<string>()); }
		}

		/// <summary>
		/// True when the text can be added: not empty and not in the list yet.
		/// </summary>
		public bool TestAdd(string pattern)
		{
			pattern = (pattern ?? string.Empty).Trim();
			return pattern.Length > 0 && !patterns.Contains(pattern);
		}

		/// <summary>
		/// Adds a pattern; a regular expression that does not parse is refused with an exception.
		/// </summary>
		public bool Add(string pattern)
		{
			if (!TestAdd(pattern))
				return false;
			pattern = pattern.Trim();
			if (IsRegex)
			{
				try
				{
					new Regex(pattern);
				}
				catch (ArgumentException e)
				{
					throw new MaintenancePlanException(e.Message);
				}
			}
			patterns.Add(pattern);
			history.Remove(pattern);
			history.Insert(0, pattern);
			if (history.Count > HistorySize)
				history.RemoveAt(HistorySize);
			OnPropertyChanged("Array");
			return true;
		}

		public bool Remove(string pattern)
		{
			if (!patterns.Contains(pattern))
				return false;
			patterns.Remove(pattern);
			OnPropertyChanged("Array");
			return true;
		}

		/// <summary>
		/// True when the name matches one of the patterns.
		/// </summary>
		public bool IsMatch(string name)
		{
			return patterns.Cast<string>().Any(p => IsMatch(p, name));
		}

		/// <summary>
		/// The names that match the pattern, or any pattern of the list when it is empty.
		/// </summary>
		public ArrayList ResultList(string pattern)
		{
			Func<string, bool> match = string.IsNullOrEmpty(pattern) ? (Func<string, bool>)IsMatch : n => IsMatch(pattern, n);
			return new ArrayList(names().Where(match).ToArray());
		}

		private bool IsMatch(string pattern, string name)
		{
			if (IsRegex)
				return Regex.IsMatch(name, pattern, RegexOptions.IgnoreCase);
			string regex = "^" + Regex.Escape(pattern).Replace(@"\*", ".*").Replace(@"\?", ".") + "$";
			return Regex.IsMatch(name, regex, RegexOptions.IgnoreCase | RegexOptions.Singleline);
		}

		#region XML
		public override void SaveTo(XmlElement node)
		{
			foreach (string pattern in patterns)
				XmlHelper.AppendElement(node, "Pattern").InnerText = pattern;
			foreach (string pattern in history)
				XmlHelper.AppendElement(node, "History").InnerText = pattern;
		}

		public override void LoadFrom(XmlElement node, ref int skipped)
		{
			patterns.Clear();
			history.Clear();
			foreach (XmlElement child in node.ChildNodes.OfType<XmlElement>())
				(child.Name == "Pattern" ? patterns : history).Add(child.InnerText);
			OnPropertyChanged("Array");
		}

		/// <summary>
		/// A cancelled dialog puts the patterns and the history back.
		/// </summary>
		public override void RestoreFrom(XmlElement node)
		{
			int skipped = 0;
			LoadFrom(node, ref skipped);
		}
		#endregion
	}
}
