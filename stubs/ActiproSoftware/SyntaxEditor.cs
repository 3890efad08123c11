// Stands in for ActiproSoftware.SyntaxEditor's SyntaxEditor control, its view, selection, events and
// flags, which can't be had here. Built on a RichTextBox that shows the document and colours the
// keywords of its language.
using System;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace ActiproSoftware.SyntaxEditor
{
	public delegate void DocumentModificationEventHandler(object sender, DocumentModificationEventArgs e);
	public delegate void SelectionEventHandler(object sender, SelectionEventArgs e);
	public delegate void EditorViewEventHandler(object sender, EditorViewEventArgs e);

	public enum WordWrapType
	{
		None,
		Word
	}

	public enum SyntaxEditorSplitType
	{
		None
	}

	/// <summary>
	/// A code editor: a document shown with its keywords coloured, an optional line-number margin and one
	/// view (the stand-in never splits).
	/// </summary>
	public class SyntaxEditor : Control
	{
		private static readonly Regex s_Token = new Regex(@"--[^\n]*|/\*.*?\*/|N?'[^']*'|[\w@#$]+", RegexOptions.Singleline);
		private static readonly Color[] s_Colours = { Color.Blue, Color.Green, Color.Red };
		private readonly RichTextBox m_Box;
		private readonly Panel m_Margin;
		private readonly ToolTip m_Hint = new ToolTip();
		private Document m_Document;
		private int m_LineNumberMarginWidth;
		private string m_Shown = string.Empty;
		private bool m_Updating;
		private bool m_Typing;
		private bool m_Command;

		public SyntaxEditor()
		{
			m_Box = new RichTextBox { Dock = DockStyle.Fill, BorderStyle = BorderStyle.None, DetectUrls = false, HideSelection = false, WordWrap = false };
			m_Margin = new Panel { Dock = DockStyle.Left, Visible = false };
			Font = new Font(FontFamily.GenericMonospace, 9f);
			Controls.Add(m_Box);
			Controls.Add(m_Margin);
			m_Box.TextChanged += Box_TextChanged;
			m_Box.SelectionChanged += Box_SelectionChanged;
			m_Box.VScroll += Box_VScroll;
			// Mono's box drops colours given before it is shown, so they are given again once it is.
			m_Box.HandleCreated += (s, e) => m_Box.BeginInvoke((MethodInvoker)Colour);
			m_Box.PreviewKeyDown += Box_PreviewKeyDown;
			m_Box.KeyPress += (s, e) => e.Handled = m_Command;
			m_Margin.Paint += Margin_Paint;
			SelectedView = new EditorView(this);
			Document = new Document();
		}

		public event DocumentModificationEventHandler DocumentTextChanged;
		public event SelectionEventHandler SelectionChanged;
		public event EditorViewEventHandler ViewVerticalScroll;

		public Document Document
		{
			get { return m_Document; }
			set
			{
				if (m_Document != null) m_Document.Changed -= Document_Changed;
				m_Document = value;
				m_Document.Changed += Document_Changed;
				Document_Changed(m_Document, EventArgs.Empty);
			}
		}

		public override string Text
		{
			get { return m_Document.Text; }
			set { m_Document.Text = value; }
		}

		public EditorView SelectedView { get; }

		internal RichTextBox Box
		{
			get { return m_Box; }
		}

		public bool LineNumberMarginVisible
		{
			get { return m_Margin.Visible; }
			set { m_Margin.Visible = value; SizeMargin(); }
		}

		/// <summary>
		/// 0 sizes the margin to the widest line number.
		/// </summary>
		public int LineNumberMarginWidth
		{
			get { return m_LineNumberMarginWidth; }
			set { m_LineNumberMarginWidth = value; SizeMargin(); }
		}

		public WordWrapType WordWrap
		{
			get { return m_Box.WordWrap ? WordWrapType.Word : WordWrapType.None; }
			set { m_Box.WordWrap = value != WordWrapType.None; }
		}

		/// <summary>
		/// Whether scrolling shows VerticalScrollBarHintDefaultText beside the scroll bar.
		/// </summary>
		public bool VerticalScrollBarHintEnabled { get; set; }

		public string VerticalScrollBarHintDefaultText { get; set; }

		/// <summary>
		/// The stand-in has no menu of its own: only ContextMenuStrip is shown.
		/// </summary>
		public bool DefaultContextMenuEnabled { get; set; }

		/// <summary>
		/// The stand-in has no indicator margin.
		/// </summary>
		public bool IndicatorMarginVisible { get; set; }

		public SyntaxEditorSplitType SplitType { get; set; }

		protected override void OnContextMenuStripChanged(EventArgs e)
		{
			m_Box.ContextMenuStrip = ContextMenuStrip;
			base.OnContextMenuStripChanged(e);
		}

		protected override void OnGotFocus(EventArgs e)
		{
			base.OnGotFocus(e);
			m_Box.Focus();
		}

		private void Document_Changed(object sender, EventArgs e)
		{
			string shown = m_Shown;
			m_Shown = m_Document.Text;
			m_Updating = true;
			try
			{
				m_Box.ReadOnly = m_Document.ReadOnly;
				int line = m_Document.Lines.IndexOf(m_Box.SelectionStart);
				if (!m_Typing || Math.Abs(shown.Length - m_Shown.Length) > 1) Colour();
				else for (int i = Math.Max(0, line - 1); i <= line; i++) ColourLine(m_Document.Lines[i]);
			}
			finally
			{
				m_Updating = false;
			}
			SizeMargin();
			Box_SelectionChanged(m_Box, EventArgs.Empty);
			if (shown != m_Shown && DocumentTextChanged != null)
				DocumentTextChanged(this, new DocumentModificationEventArgs());
		}

		/// <summary>
		/// 0 for plain text, else 1 + the index of the token's colour in s_Colours.
		/// </summary>
		private int Kind(string token)
		{
			if (m_Document.Language == null) return 0;
			return token.StartsWith("--") || token.StartsWith("/*") ? 2 : token.EndsWith("'") ? 3 : m_Document.Language.IsKeyword(token) ? 1 : 0;
		}

		/// <summary>
		/// Shows the whole document with the language's keywords blue, comments green, strings red and the rest
		/// in the fore colour, keeping the selection.
		/// </summary>
		private void Colour()
		{
			string text = m_Document.Text;
			int start = m_Box.SelectionStart, length = m_Box.SelectedText.Length, done = 0;
			var rtf = new StringBuilder(@"{\rtf1\ansi{\colortbl;");
			foreach (Color colour in new[] { ForeColor }.Concat(s_Colours))
				rtf.AppendFormat(@"\red{0}\green{1}\blue{2};", colour.R, colour.G, colour.B);
			rtf.Append(@"}\cf1 ");
			foreach (Match token in s_Token.Matches(text))
			{
				int kind = Kind(token.Value);
				if (kind == 0) continue;
				AppendRtf(rtf, text, done, token.Index);
				rtf.Append(@"\cf").Append(kind + 1).Append(' ');
				AppendRtf(rtf, text, token.Index, token.Index + token.Length);
				rtf.Append(@"\cf1 ");
				done = token.Index + token.Length;
			}
			AppendRtf(rtf, text, done, text.Length);
			m_Box.Rtf = rtf.Append('}').ToString();
			m_Box.Select(start, length);
		}

		private static void AppendRtf(StringBuilder rtf, string text, int from, int to)
		{
			for (int i = from; i < to; i++)
			{
				char c = text[i];
				if (c == '\n') rtf.Append(@"\par ");
				else if (c == '\t') rtf.Append(@"\tab ");
				else if (c == '\\' || c == '{' || c == '}') rtf.Append('\\').Append(c);
				else if (c > 127) rtf.Append(@"\u").Append((short)c).Append('?');
				else rtf.Append(c);
			}
		}

		/// <summary>
		/// Colours one line again after the user typed in it.
		/// </summary>
		private void ColourLine(DocumentLine line)
		{
			int start = m_Box.SelectionStart, length = m_Box.SelectedText.Length;
			m_Box.Select(line.StartOffset, line.EndOffset - line.StartOffset);
			m_Box.SelectionColor = ForeColor;
			foreach (Match token in s_Token.Matches(m_Document.Text.Substring(line.StartOffset, line.EndOffset - line.StartOffset)))
			{
				int kind = Kind(token.Value);
				if (kind == 0) continue;
				m_Box.Select(line.StartOffset + token.Index, token.Length);
				m_Box.SelectionColor = s_Colours[kind - 1];
			}
			m_Box.Select(start, length);
		}

		/// <summary>
		/// Ctrl with a letter is a command, never text, even when its handler opened a dialog meanwhile.
		/// </summary>
		private void Box_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
		{
			m_Command = e.Control && e.KeyCode >= Keys.A && e.KeyCode <= Keys.Z;
			OnPreviewKeyDown(e);
		}

		private void Box_TextChanged(object sender, EventArgs e)
		{
			if (m_Updating) return;
			m_Typing = true;
			m_Document.Text = m_Box.Text;
			m_Typing = false;
		}

		private void Box_SelectionChanged(object sender, EventArgs e)
		{
			if (m_Updating || SelectionChanged == null) return;
			int caret = Math.Min(m_Document.Length, SelectedView.Selection.EndOffset);
			DocumentLine line = m_Document.Lines[m_Document.Lines.IndexOf(caret)];
			int column = m_Document.Text.Substring(line.StartOffset, caret - line.StartOffset).Replace("\t", "    ").Length;
			SelectionChanged(this, new SelectionEventArgs(new Position(line.Index + 1, caret - line.StartOffset + 1), column + 1));
		}

		private void Box_VScroll(object sender, EventArgs e)
		{
			if (ViewVerticalScroll != null) ViewVerticalScroll(this, new EditorViewEventArgs(SelectedView));
			if (VerticalScrollBarHintEnabled && !string.IsNullOrEmpty(VerticalScrollBarHintDefaultText))
				m_Hint.Show(VerticalScrollBarHintDefaultText, this, Width - 140, 4, 1000);
			m_Margin.Invalidate();
		}

		private void SizeMargin()
		{
			m_Margin.Width = m_LineNumberMarginWidth > 0 ? m_LineNumberMarginWidth
				: TextRenderer.MeasureText(m_Document.Lines.Count.ToString(), Font).Width + 8;
			m_Margin.Invalidate();
		}

		private void Margin_Paint(object sender, PaintEventArgs e)
		{
			DocumentLineCollection lines = m_Document.Lines;
			for (int i = lines.IndexOf(m_Box.GetCharIndexFromPosition(new Point(1, 1))); i < lines.Count; i++)
			{
				int y = m_Box.GetPositionFromCharIndex(lines[i].StartOffset).Y;
				if (y > m_Margin.Height) break;
				TextRenderer.DrawText(e.Graphics, (i + 1).ToString(), Font, new Rectangle(0, y, m_Margin.Width - 4, Font.Height),
					Color.Teal, TextFormatFlags.Right);
			}
		}
	}

	/// <summary>
	/// The editor's view: its selection, the caret's line, going to a line, and find and replace.
	/// </summary>
	public class EditorView
	{
		private readonly SyntaxEditor m_Editor;

		internal EditorView(SyntaxEditor editor)
		{
			m_Editor = editor;
			Selection = new Selection(editor.Box);
			FindReplace = new FindReplace(editor, Selection);
		}

		public Selection Selection { get; }

		public FindReplace FindReplace { get; }

		/// <summary>
		/// The line holding the caret.
		/// </summary>
		public DocumentLine CurrentDocumentLine
		{
			get { return m_Editor.Document.Lines[m_Editor.Document.Lines.IndexOf(Selection.EndOffset)]; }
		}

		/// <summary>
		/// Puts the caret at the start of a zero-based line, kept within the document, and scrolls to it.
		/// </summary>
		public void GoToLine(int line)
		{
			DocumentLineCollection lines = m_Editor.Document.Lines;
			int offset = lines[Math.Max(0, Math.Min(line, lines.Count - 1))].StartOffset;
			Selection.Select(offset, offset);
			m_Editor.Box.ScrollToCaret();
		}
	}

	/// <summary>
	/// The selected text, from StartOffset to EndOffset (the caret).
	/// </summary>
	public class Selection
	{
		private readonly RichTextBox m_Box;

		internal Selection(RichTextBox box)
		{
			m_Box = box;
		}

		public int StartOffset
		{
			get { return m_Box.SelectionStart; }
			set { Select(value, EndOffset); }
		}

		public int EndOffset
		{
			// Mono's SelectionLength counts each line break twice; the selected text has them once.
			get { return m_Box.SelectionStart + m_Box.SelectedText.Length; }
			set { Select(StartOffset, value); }
		}

		internal void Select(int start, int end)
		{
			m_Box.Select(Math.Min(start, end), Math.Abs(end - start));
		}
	}

	public class DocumentModificationEventArgs : EventArgs
	{
		internal DocumentModificationEventArgs()
		{
		}
	}

	/// <summary>
	/// The caret's one-based line and character, and its one-based column with tabs expanded.
	/// </summary>
	public class SelectionEventArgs : EventArgs
	{
		internal SelectionEventArgs(Position caret, int column)
		{
			DisplayCaretDocumentPosition = caret;
			DisplayCaretCharacterColumn = column;
		}

		public Position DisplayCaretDocumentPosition { get; }
		public int DisplayCaretCharacterColumn { get; }
	}

	public class EditorViewEventArgs : EventArgs
	{
		internal EditorViewEventArgs(EditorView view)
		{
			View = view;
		}

		public EditorView View { get; }
	}
}
