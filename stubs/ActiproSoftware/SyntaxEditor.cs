// Stands in for ActiproSoftware.SyntaxEditor's SyntaxEditor control, its view, selection, events and
// flags, which can't be had here. Built on a RichTextBox that shows the document and colours the
// keywords of its language.
using System;
using System.Drawing;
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
		private readonly RichTextBox m_Box;
		private readonly Panel m_Margin;
		private readonly ToolTip m_Hint = new ToolTip();
		private Document m_Document;
		private int m_LineNumberMarginWidth;
		private bool m_Updating;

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
			m_Box.HandleCreated += (s, e) => m_Box.BeginInvoke((MethodInvoker)Colour);
			m_Box.PreviewKeyDown += (s, e) => OnPreviewKeyDown(e);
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
			bool textChanged = m_Box.Text != m_Document.Text;
			m_Updating = true;
			try
			{
				m_Box.ReadOnly = m_Document.ReadOnly;
				if (textChanged) m_Box.Text = m_Document.Text;
				Colour();
			}
			finally
			{
				m_Updating = false;
			}
			SizeMargin();
			if (textChanged && DocumentTextChanged != null)
				DocumentTextChanged(this, new DocumentModificationEventArgs());
		}

		/// <summary>
		/// Paints the language's keywords blue, comments green, strings red and the rest in the fore colour,
		/// keeping the selection.
		/// </summary>
		private void Colour()
		{
			bool updating = m_Updating;
			int start = m_Box.SelectionStart, length = m_Box.SelectionLength;
			m_Updating = true;
			m_Box.SelectAll();
			m_Box.SelectionColor = ForeColor;
			if (m_Document.Language != null)
				foreach (Match token in s_Token.Matches(m_Box.Text))
				{
					Color colour = token.Value.StartsWith("--") || token.Value.StartsWith("/*") ? Color.Green
						: token.Value.EndsWith("'") ? Color.Red
						: m_Document.Language.IsKeyword(token.Value) ? Color.Blue : ForeColor;
					if (colour == ForeColor) continue;
					m_Box.Select(token.Index, token.Length);
					m_Box.SelectionColor = colour;
				}
			m_Box.Select(start, length);
			m_Updating = updating;
		}

		private void Box_TextChanged(object sender, EventArgs e)
		{
			if (!m_Updating) m_Document.Text = m_Box.Text;
		}

		private void Box_SelectionChanged(object sender, EventArgs e)
		{
			if (m_Updating || SelectionChanged == null) return;
			int caret = Math.Min(m_Document.Length, m_Box.SelectionStart + m_Box.SelectionLength);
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
			get { return m_Box.SelectionStart + m_Box.SelectionLength; }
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
