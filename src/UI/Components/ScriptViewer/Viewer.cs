/*
 * A WinForms user control that shows a SQL script in a syntax editor, with a find dialog,
 * go-to-line, a line-number toggle, a caret position bar, copy and save. The SQL language
 * definition is read once from an embedded resource into a static field and shared by every
 * instance. Text assigned to the control goes through IsScriptMustBeShown. When that returns true,
 * the editor is shown with carriage returns stripped. Otherwise the editor is hidden behind a
 * panel whose link raises QueryScript to fetch the script on demand. Copy and save also fall back
 * to QueryScript when the editor is empty. Each highlight method first clears all line indicators,
 * then adds its own.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using ActiproSoftware.SyntaxEditor;
using ActiproSoftware.SyntaxEditor.Addons.Dynamic;
using Quest.MaintenancePlan.Properties;
using Quest.MaintenancePlan.UI.Components.Alias;

namespace Quest.MaintenancePlan.UI.Components.ScriptViewer
{
  public class Viewer : CoreControl
  {
    /// <summary>
    /// Signature used by SetViewerText to marshal InvokedSetViewerText onto the editor's thread
    /// through Invoke.
    /// </summary>
    private delegate void ViewerTextInvoker(string text);

    /// <summary>
    /// Must equal the full manifest resource name of the embedded language XML, or
    /// GetManifestResourceStream finds no stream and loading the language fails.
    /// </summary>
    private const string cSupportLanguageInXMLAssemblyPath =
        "Quest.MaintenancePlan.UI.Components.ScriptViewer.Languages.Language.SQL.SqlServer.xml";

    /// <summary>
    /// Static, so the first Viewer constructed loads the language and later instances reuse the
    /// same object.
    /// </summary>
    private static DynamicSyntaxLanguage m_Language;

    /// <summary>
    /// Parent colours are used for the outer span in HighLightText, and the plain highlight colours
    /// for the inner span.
    /// </summary>
    private Color m_ParentHighLightBackColor = Color.LightCyan;
    private Color m_ParentHighLightForeColor = Color.WhiteSmoke;
    private Color m_HighLightBackColor = Color.DodgerBlue;
    private Color m_HighLightForeColor = Color.LightYellow;
    /// <summary>
    /// Read by HighLightError. The warning colour below is fixed, because its property has no
    /// setter.
    /// </summary>
    private Color m_ErrorHighlightingBackColor = Color.LightCoral;
    private Color m_warningHighlightingColor = Color.Orange;

    /// <summary>
    /// Only MemoryOptimizedMode reads or writes this flag.
    /// </summary>
    private bool m_bMemoryOptimizedMode;

    private System.ComponentModel.IContainer components;
    private ContextMenuStrip contextMenuStrip;
    private ToolStripMenuItem cmiFind;
    private ToolStripMenuItem cmiGoLine;
    private ToolStripMenuItem cmiLineNumber;
    public StatusStrip positionPanel;
    private ToolStripStatusLabel positionPanelLineLabel;
    private ToolStripStatusLabel positionPanelLine;
    private ToolStripStatusLabel positionPanelColumnLabel;
    private ToolStripStatusLabel positionPanelColumn;
    private ToolStripStatusLabel positionPanelCharacterLabel;
    private ToolStripStatusLabel positionPanelCharacter;
    public ActiproSoftware.SyntaxEditor.SyntaxEditor syntaxEditor;
    private ToolStripStatusLabel positionPanelDelemiter;
    public ToolStrip toolStrip;
    private ToolStripButton toolStripButtonSave;
    private ToolStripButton toolStripButtonPrint;
    private ToolStripButton toolStripButtonCopy;
    private ToolStripButton toolStripButtonFind;
    private Quest.MaintenancePlan.UI.Components.Alias.Panel panelShowScript;
    private LinkLabel linkLblShowScript;
    private Quest.MaintenancePlan.UI.Components.Alias.Label label1;
        
    #region Properties

    /// <summary>
    /// Loaded on first access, which happens in CustomInitializeComponent during construction;
    /// later reads return the cached object.
    /// </summary>
    private static DynamicSyntaxLanguage SupportLanguage
    {
      get
      {
        if (m_Language == null)
        {
          var asm = Assembly.GetExecutingAssembly();
          Stream stm =
              asm.GetManifestResourceStream(
                  cSupportLanguageInXMLAssemblyPath);
          m_Language = DynamicSyntaxLanguage.LoadFromXml(stm, 0);
        }
        return m_Language;
      }
    }

    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Always)]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.DefaultValue(true)]
    [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
    public bool ShowToolStrip
    {
      [System.Diagnostics.DebuggerStepThrough]
      get
      {
        return toolStrip.Visible;
      }
      [System.Diagnostics.DebuggerStepThrough]
      set
      {
        toolStrip.Visible = value;
      }
    }

    [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
    public bool ShowPositionPanel
    {
      [System.Diagnostics.DebuggerStepThrough]
      get { return positionPanel.Visible; }
      [System.Diagnostics.DebuggerStepThrough]
      set 
      { positionPanel.Visible = value; }
    }

    /// <summary>
    /// The getter returns the document text, so after a hidden set it reads back as empty rather
    /// than as the assigned value.
    /// </summary>
    [System.ComponentModel.Bindable(true)]
    public override string Text
    {
      get
      {
        return syntaxEditor.Document.Text;
      }
      set
      {
        // Null or empty clears the editor without changing visibility, so an earlier hidden state
        // stays hidden.
        if (string.IsNullOrEmpty(value))
        {
          SetViewerText(string.Empty);
        }
        else
        {
          if (IsScriptMustBeShown(value))
          {
            SetScriptVisibility(true);
            // Carriage returns are removed, e.g. "a\r\nb" is stored and read back as "a\nb".
            SetViewerText(value.Replace("\r", string.Empty));
          }
          else
          {
            // Cleared before hiding, so a hidden script leaves no text behind; the panel's link
            // can fetch it later through QueryScript.
            SetViewerText(string.Empty);
            SetScriptVisibility(false);
          }
        }
      }
    }

    /// <summary>
    /// Keeps the editor and the find button in one state and the placeholder panel in the opposite
    /// one. Invoke runs the same three assignments on the UI thread when called from another
    /// thread.
    /// </summary>
    public virtual void SetScriptVisibility(bool bEnabled)
    {
      if (syntaxEditor.InvokeRequired)
      {
        syntaxEditor.Invoke((MethodInvoker)delegate
          {
            syntaxEditor.Visible = bEnabled;
            toolStripButtonFind.Enabled = bEnabled;
            panelShowScript.Visible = !bEnabled;
          });
      }
      else
      {
        syntaxEditor.Visible = bEnabled;
        toolStripButtonFind.Enabled = bEnabled;
        panelShowScript.Visible = !bEnabled;
      }
    }

    /// <summary>
    /// The base version accepts every script; an override returning false sends the Text setter
    /// down the hidden-panel path.
    /// </summary>
    protected virtual bool IsScriptMustBeShown(string script)
    {
      return true;
    }
  
    private void InvokedSetViewerText(string text)
    {
      syntaxEditor.Text = text;
    }

    /// <summary>
    /// Invoke blocks until the text is set, so callers see the new text as soon as this returns.
    /// </summary>
    private void SetViewerText(string text)
    {
      if (syntaxEditor.InvokeRequired)
      {
        syntaxEditor.Invoke(
            new ViewerTextInvoker(InvokedSetViewerText), text);
      }
      else
      {
        InvokedSetViewerText(text);
      }
    }

    #endregion
    #region Constructors

    public Viewer()
    {
      InitializeComponent();
      // Must run after InitializeComponent, because it sets outlining and the language on the
      // document created there.
      CustomInitializeComponent();
    }

    #endregion

    /// <summary>
    /// Handlers put the script in Str. It is raised by copy, save and the show-script link, and
    /// only when the editor text is empty (or hidden, for the link).
    /// </summary>
    public event EventHandler<StringEventArgs> QueryScript;
    /// <summary>
    /// Raised only by the link handler, after a non-empty fetched script has been placed in the
    /// editor, with the same args.
    /// </summary>
    public event EventHandler<EventArgs> AfterQueryScript;

        

    private void CustomInitializeComponent()
    {
      syntaxEditor.Document.Outlining.Mode = OutliningMode.Automatic;
      syntaxEditor.Document.Language = SupportLanguage;
    }

    private void Find_Click(object sender, EventArgs e)
    {
      FindReplaceForm.ViewFindReplaceForm(
          ParentForm,
          syntaxEditor,
          FindReplaceFormViewType.OnlyFind);
    }

    private void GoLine_Click(object sender, EventArgs e)
    {
      GoToLineForm frm = new GoToLineForm();
      // The dialog gets the 1-based line holding the selection end as the current line, and the
      // line count as the maximum.
      frm.Init(
          syntaxEditor.Document.Lines.IndexOf(
              syntaxEditor.SelectedView.Selection.EndOffset) + 1,
          syntaxEditor.Document.Lines.Count);
      if (frm.ShowDialog() == DialogResult.OK)
      {
        // Converts the 1-based entry to a 0-based index, e.g. 5 becomes 4, and zero or negative
        // goes to the first line.
        syntaxEditor.SelectedView.GoToLine((frm.LineNumber > 0 ? frm.LineNumber - 1 : 0));
      }
    }

    private void cmiLineNumber_CheckedChanged(object sender, EventArgs e)
    {
      syntaxEditor.LineNumberMarginVisible = cmiLineNumber.Checked;
    }

    /// <summary>
    /// Ctrl+F, Ctrl+G and Ctrl+S reuse the menu and toolbar handlers; other keys are left to the
    /// editor.
    /// </summary>
    private void syntaxEditor_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
    {
      if (e.Control)
      {
        switch (e.KeyCode)
        {
          case Keys.F:
            Find_Click(sender, e);
            break;
          case Keys.G:
            GoLine_Click(sender, e);
            break;
          case Keys.S:
            toolStripButtonSave_Click(sender, e);
            break;
        }
      }
    }
    
    private void syntaxEditor_ViewVerticalScroll(object sender, EditorViewEventArgs e)
    {
      // Hint arguments are 1-based, e.g. a current line index of 9 in a 120-line document passes
      // 10 and 120.
      syntaxEditor.VerticalScrollBarHintDefaultText =
          string.Format(Resources.strLineOf,
                        e.View.CurrentDocumentLine.Index + 1,
                        syntaxEditor.Document.Lines.Count);
    }

    private void syntaxEditor_SelectionChanged(
        object sender,
        SelectionEventArgs e)
    {
      // The three status labels show the display caret's line, column and character exactly as the
      // event reports them.
      positionPanelLine.Text = e.DisplayCaretDocumentPosition.Line.ToString();
      positionPanelColumn.Text = e.DisplayCaretCharacterColumn.ToString();
      positionPanelCharacter.Text = e.DisplayCaretDocumentPosition.Character.ToString();
    }

    private void positionPanel_DoubleClick(object sender, EventArgs e)
    {
      // Double-clicking the status bar opens the find dialog, like Ctrl+F.
      Find_Click(this, new EventArgs());
    }

    /// <summary>
    /// Runs after every document change, including text set through SetViewerText. It does anything
    /// only when the control has a binding on Text, pushing the new text to the data source.
    /// </summary>
    private void syntaxEditor_DocumentTextChanged(object sender, DocumentModificationEventArgs e)
    {
      var binding = DataBindings["Text"];
      if (binding != null)
      {
        // Сохраняем позицию курсора и область выделения
        var iSelend = syntaxEditor.SelectedView.Selection.EndOffset;
        var iSelsstart = syntaxEditor.SelectedView.Selection.StartOffset;
        binding.WriteValue();
        // Восстанавливаем позицию курсора и область выделения
        syntaxEditor.SelectedView.Selection.EndOffset = iSelend;
        syntaxEditor.SelectedView.Selection.StartOffset = iSelsstart;
      }
    }

    #region Highlight

    [System.ComponentModel.Browsable(true)]
    public System.Drawing.Color ParentHighLightBackColor
    {
      get { return m_ParentHighLightBackColor; }
      set { m_ParentHighLightBackColor = value; }
    }

    [System.ComponentModel.Browsable(true)]
    public System.Drawing.Color HighlightingBackColor
    {
        get { return m_HighLightBackColor; }
        set { m_HighLightBackColor = value; }
    }

    [System.ComponentModel.Browsable(true)]
    public System.Drawing.Color ParentHighLightForeColor
    {
      get { return m_ParentHighLightForeColor; }
      set { m_ParentHighLightForeColor = value; }
    }

    [System.ComponentModel.Browsable(true)]
    public System.Drawing.Color HighLightForeColor
    {
      get { return m_HighLightForeColor; }
      set { m_HighLightForeColor = value; }
    }

    [System.ComponentModel.Browsable(true)]
    public System.Drawing.Color ErrorHighlightingColor
    {
      get { return m_ErrorHighlightingBackColor; }
      set { m_ErrorHighlightingBackColor = value; }
    }

    /// <summary>
    /// Private and read-only, so unlike the other colours it cannot be set from the designer or
    /// callers.
    /// </summary>
    [System.ComponentModel.Browsable(true)]
    private System.Drawing.Color WarningHighlightingColor
    {
      get { return m_warningHighlightingColor; }
    }

    public void HighLightWarning(int? pStartLine, int? pEndLine)
    {
      HighLightLinesMessage(pStartLine, pEndLine, WarningHighlightingColor);
    }

    public void HighLightError(int? pStartLine, int? pEndLine)
    {
      HighLightLinesMessage(pStartLine, pEndLine, ErrorHighlightingColor);
    }

    /// <summary>
    /// Line numbers are 1-based and inclusive. For example, 3 to 5 becomes indices 2 to 4, and the
    /// indicator spans from the start offset of line index 2 to the end offset of line index 4. If
    /// either number is null, only the existing highlights are cleared. Out-of-range numbers throw
    /// inside the try and are ignored, leaving no highlight.
    /// </summary>
    public void HighLightLinesMessage(int? pStartLine, int? pEndLine, Color pColor)
    {
      ClearAllHighlights();

      try
      {
        if (!pStartLine.HasValue || !pEndLine.HasValue) return;

        int startLineIndex = pStartLine.Value - 1;
        int endLineIndex = pEndLine.Value - 1;

        int iStart = syntaxEditor.Document.Lines[startLineIndex].StartOffset;
        int iEnd = syntaxEditor.Document.Lines[endLineIndex].EndOffset;

        var ind = new ErrorIndicator(startLineIndex, endLineIndex, pColor, syntaxEditor.BackColor);
        syntaxEditor.Document.LineIndicators.Add(ind, iStart, iEnd - iStart);

        MoveToLine(startLineIndex, endLineIndex);
      }
      catch
      {
        //ignore
      }
    }

    /// <summary>
    /// The parent span is drawn first without scrolling, then the main span with scrolling, so the
    /// view ends on the main span. A null parent size converts to 0, and HighlightPositions then
    /// skips it. A value outside the int range throws OverflowException here, outside any try.
    /// </summary>
    public void HighLightText(
      long? pParentOffset, long? pParentSize, long? pOffset, long? pSize)
    {
      ClearAllHighlights();
      if (!pOffset.HasValue || !pSize.HasValue) return;

      if (pParentOffset.HasValue)
        HighlightPositions(Convert.ToInt32(pParentOffset),
                           Convert.ToInt32(pParentSize)
                           , ParentHighLightBackColor
                           , ParentHighLightForeColor
                           , false);

      HighlightPositions(Convert.ToInt32(pOffset),
                         Convert.ToInt32(pSize),
                         HighlightingBackColor,
                         HighLightForeColor,
                         true);

    }

    /// <summary>
    /// An empty document or a zero size adds nothing. A negative start is clamped to 0 with the
    /// size unchanged. Any exception from adding the indicator or mapping offsets is ignored.
    /// </summary>
    public void HighlightPositions(
      int pStart, int pSize, Color pHighLightColor, Color pTextColor, bool pMove)
    {
      try
      {
        if (syntaxEditor.Document.Length == 0) return;
        if (pStart < 0)
          pStart = 0;
        if (pSize == 0)
          return;

        syntaxEditor.Document.LineIndicators.Add(new HighLightIndicator(pHighLightColor, pTextColor), pStart, pSize);
        if (pMove)
        {
          var newSpanStart = syntaxEditor.Document.OffsetToPosition(pStart);
          int lineStart = newSpanStart.Line;
          // The end line is taken at offset start plus size, e.g. start 10 and size 5 uses the
          // line holding offset 15.
          int lineEnd = syntaxEditor.Document.OffsetToPosition(pStart + pSize).Line;
          MoveToLine(lineStart, lineEnd);
        }
      }
      catch (Exception)
      {
        // no span for current loc;

      }
    }

    /// <summary>
    /// Goes to the end line first, then the start line, so the start line is the last target. Does
    /// nothing at all when called off the UI thread.
    /// </summary>
    private void MoveToLine(int pLineStart, int pLineEnd)
    {
      if (!syntaxEditor.InvokeRequired)
      {
        syntaxEditor.SelectedView.GoToLine(pLineEnd);
        syntaxEditor.SelectedView.GoToLine(pLineStart);
      }
    }

    /// <summary>
    /// Clears every line indicator in the document, not only the ones added by this control.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    public void ClearAllHighlights()
    {
        syntaxEditor.Document.LineIndicators.Clear();
    }

    #endregion


    private void toolStripButtonFind_Click(object sender, EventArgs e)
    {
        Find_Click(sender, e);
    }

    /// <summary>
    /// Copies the editor text when present, otherwise the QueryScript result. When both are empty,
    /// the clipboard is left untouched.
    /// </summary>
    private void toolStripButtonCopy_Click(object sender, EventArgs e)
    {
      if (!string.IsNullOrEmpty(syntaxEditor.Text))
        Clipboard.SetText(syntaxEditor.Text);
      else if (QueryScript != null)
      {
        var eventargs = new StringEventArgs();
        QueryScript(this, eventargs);
        if (!string.IsNullOrEmpty(eventargs.Str))
          Clipboard.SetText(eventargs.Str);
      }
    }

    /// <summary>
    /// The path is chosen before the text. If both the editor and QueryScript give nothing, no file
    /// is written and no message appears. Write failures are shown in an error box.
    /// </summary>
    private void toolStripButtonSave_Click(object sender, EventArgs e)
    {
      var saveDialog = new SaveFileDialog();
      saveDialog.DefaultExt = "sql";
      saveDialog.Filter = Resources.strSQLFiles;
      saveDialog.OverwritePrompt = true;
      if (saveDialog.ShowDialog(ParentForm) == DialogResult.OK)
      {
        try
        {
          if (!string.IsNullOrEmpty(syntaxEditor.Text))
          File.WriteAllText(saveDialog.FileName, syntaxEditor.Text);
          else  if (QueryScript != null)
          {
            var eventargs = new StringEventArgs();
            QueryScript(this, eventargs);
            if (!string.IsNullOrEmpty(eventargs.Str))
              File.WriteAllText(saveDialog.FileName, eventargs.Str);
          }
        }
        catch (Exception ex)
        {
          MessageBox.Show(ex.Message, Resources.strError, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
      }
    }

    private void toolStripButtonPrint_Click(object sender, EventArgs e)
    {
    }

    private void Viewer_Resize(object sender, EventArgs e)
    {
      // Centres the placeholder panel using integer halves of the control and panel sizes.
      panelShowScript.Left = this.Width / 2 - panelShowScript.Width / 2;
      panelShowScript.Top = this.Height / 2 - panelShowScript.Height / 2;
    }

    private void linkLblShowScript_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      // Without a handler, or when the handler leaves Str empty, the panel stays and
      // AfterQueryScript is not raised.
      if (QueryScript != null)
      {
        var eventargs = new StringEventArgs();
        QueryScript(this, eventargs);
        if (!string.IsNullOrEmpty(eventargs.Str))
        {
          InnerSetScript(eventargs.Str);
          if (AfterQueryScript != null)
            AfterQueryScript(this, eventargs);
        }
      }
    }

    /// <summary>
    /// Applies the same carriage-return stripping as the Text setter but skips IsScriptMustBeShown.
    /// The text is set before the editor is made visible.
    /// </summary>
    protected virtual void InnerSetScript(string script)
    {
      SetViewerText(script.Replace("\r", string.Empty));
      SetScriptVisibility(true);
    }

    /// <summary>
    /// Признак режима оптимизации по памяти
    /// </summary>
    public bool MemoryOptimizedMode
    {
      [System.Diagnostics.DebuggerStepThrough]
      get { return m_bMemoryOptimizedMode; }
      [System.Diagnostics.DebuggerStepThrough]
      set { m_bMemoryOptimizedMode = value; }
    }

    protected override void Dispose(bool disposing)
    {
      // Disposes the container that owns the context menu, then the base control and its child
      // controls.
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code

    /// <summary>
    /// Creates the child controls, applies localized resources and wires every event handler above.
    /// The Document assigned here is the one CustomInitializeComponent configures.
    /// </summary>
    private void InitializeComponent()
    {
      components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Viewer));
      ActiproSoftware.SyntaxEditor.Document document1 = new ActiproSoftware.SyntaxEditor.Document();
      contextMenuStrip = new ContextMenuStrip(components);
      cmiFind = new ToolStripMenuItem();
      cmiGoLine = new ToolStripMenuItem();
      cmiLineNumber = new ToolStripMenuItem();
      positionPanel = new StatusStrip();
      positionPanelLineLabel = new ToolStripStatusLabel();
      positionPanelLine = new ToolStripStatusLabel();
      positionPanelColumnLabel = new ToolStripStatusLabel();
      positionPanelColumn = new ToolStripStatusLabel();
      positionPanelCharacterLabel = new ToolStripStatusLabel();
      positionPanelCharacter = new ToolStripStatusLabel();
      positionPanelDelemiter = new ToolStripStatusLabel();
      syntaxEditor = new ActiproSoftware.SyntaxEditor.SyntaxEditor();
      toolStrip = new ToolStrip();
      toolStripButtonSave = new ToolStripButton();
      toolStripButtonPrint = new ToolStripButton();
      toolStripButtonCopy = new ToolStripButton();
      toolStripButtonFind = new ToolStripButton();
      panelShowScript = new Quest.MaintenancePlan.UI.Components.Alias.Panel();
      linkLblShowScript = new LinkLabel();
      label1 = new Quest.MaintenancePlan.UI.Components.Alias.Label();
      contextMenuStrip.SuspendLayout();
      positionPanel.SuspendLayout();
      toolStrip.SuspendLayout();
      panelShowScript.SuspendLayout();
      SuspendLayout();
      // 
      // contextMenuStrip
      // 
      contextMenuStrip.Items.AddRange(new ToolStripItem[] {
          cmiFind,
          cmiGoLine,
          cmiLineNumber});
      contextMenuStrip.Name = "contextMenuStrip";
      resources.ApplyResources(contextMenuStrip, "contextMenuStrip");
      // 
      // cmiFind
      // 
      cmiFind.Name = "cmiFind";
      resources.ApplyResources(cmiFind, "cmiFind");
      cmiFind.Click += new EventHandler(Find_Click);
      // 
      // cmiGoLine
      // 
      cmiGoLine.Name = "cmiGoLine";
      resources.ApplyResources(cmiGoLine, "cmiGoLine");
      cmiGoLine.Click += new EventHandler(GoLine_Click);
      // 
      // cmiLineNumber
      // 
      cmiLineNumber.CheckOnClick = true;
      cmiLineNumber.Name = "cmiLineNumber";
      resources.ApplyResources(cmiLineNumber, "cmiLineNumber");
      cmiLineNumber.CheckedChanged += new EventHandler(cmiLineNumber_CheckedChanged);
      // 
      // positionPanel
      // 
      resources.ApplyResources(positionPanel, "positionPanel");
      positionPanel.Items.AddRange(new ToolStripItem[] {
          positionPanelLineLabel,
          positionPanelLine,
          positionPanelColumnLabel,
          positionPanelColumn,
          positionPanelCharacterLabel,
          positionPanelCharacter,
          positionPanelDelemiter});
      positionPanel.Name = "positionPanel";
      positionPanel.SizingGrip = false;
      positionPanel.DoubleClick += new EventHandler(positionPanel_DoubleClick);
      // 
      // positionPanelLineLabel
      // 
      positionPanelLineLabel.Name = "positionPanelLineLabel";
      resources.ApplyResources(positionPanelLineLabel, "positionPanelLineLabel");
      // 
      // positionPanelLine
      // 
      resources.ApplyResources(positionPanelLine, "positionPanelLine");
      positionPanelLine.DisplayStyle = ToolStripItemDisplayStyle.Text;
      positionPanelLine.Name = "positionPanelLine";
      positionPanelLine.Overflow = ToolStripItemOverflow.Always;
      // 
      // positionPanelColumnLabel
      // 
      positionPanelColumnLabel.Name = "positionPanelColumnLabel";
      resources.ApplyResources(positionPanelColumnLabel, "positionPanelColumnLabel");
      // 
      // positionPanelColumn
      // 
      resources.ApplyResources(positionPanelColumn, "positionPanelColumn");
      positionPanelColumn.DisplayStyle = ToolStripItemDisplayStyle.Text;
      positionPanelColumn.Name = "positionPanelColumn";
      positionPanelColumn.Overflow = ToolStripItemOverflow.Always;
      // 
      // positionPanelCharacterLabel
      // 
      positionPanelCharacterLabel.BorderStyle = Border3DStyle.SunkenInner;
      positionPanelCharacterLabel.Name = "positionPanelCharacterLabel";
      resources.ApplyResources(positionPanelCharacterLabel, "positionPanelCharacterLabel");
      // 
      // positionPanelCharacter
      // 
      resources.ApplyResources(positionPanelCharacter, "positionPanelCharacter");
      positionPanelCharacter.DisplayStyle = ToolStripItemDisplayStyle.Text;
      positionPanelCharacter.Name = "positionPanelCharacter";
      positionPanelCharacter.Overflow = ToolStripItemOverflow.Always;
      // 
      // positionPanelDelemiter
      // 
      positionPanelDelemiter.Name = "positionPanelDelemiter";
      resources.ApplyResources(positionPanelDelemiter, "positionPanelDelemiter");
      positionPanelDelemiter.Spring = true;
      // 
      // syntaxEditor
      // 
      syntaxEditor.ContextMenuStrip = contextMenuStrip;
      syntaxEditor.DefaultContextMenuEnabled = false;
      resources.ApplyResources(syntaxEditor, "syntaxEditor");
      syntaxEditor.Document = document1;
      syntaxEditor.IndicatorMarginVisible = false;
      syntaxEditor.LineNumberMarginWidth = 0;
      syntaxEditor.Name = "syntaxEditor";
      syntaxEditor.SplitType = SyntaxEditorSplitType.None;
      syntaxEditor.VerticalScrollBarHintEnabled = true;
      syntaxEditor.WordWrap = WordWrapType.Word;
      syntaxEditor.DocumentTextChanged += new DocumentModificationEventHandler(syntaxEditor_DocumentTextChanged);
      syntaxEditor.SelectionChanged += new SelectionEventHandler(syntaxEditor_SelectionChanged);
      syntaxEditor.ViewVerticalScroll += new EditorViewEventHandler(syntaxEditor_ViewVerticalScroll);
      syntaxEditor.PreviewKeyDown += new PreviewKeyDownEventHandler(syntaxEditor_PreviewKeyDown);
      // 
      // toolStrip
      // 
      toolStrip.GripStyle = ToolStripGripStyle.Hidden;
      toolStrip.Items.AddRange(new ToolStripItem[] {
          toolStripButtonSave,
          toolStripButtonPrint,
          toolStripButtonCopy,
          toolStripButtonFind});
      toolStrip.LayoutStyle = ToolStripLayoutStyle.Flow;
      resources.ApplyResources(toolStrip, "toolStrip");
      toolStrip.Name = "toolStrip";
      toolStrip.RenderMode = ToolStripRenderMode.System;
      // 
      // toolStripButtonSave
      // 
      toolStripButtonSave.DisplayStyle = ToolStripItemDisplayStyle.Image;
      toolStripButtonSave.Image = Resources.save;
      resources.ApplyResources(toolStripButtonSave, "toolStripButtonSave");
      toolStripButtonSave.Name = "toolStripButtonSave";
      toolStripButtonSave.Click += new EventHandler(toolStripButtonSave_Click);
      // 
      // toolStripButtonPrint
      // 
      toolStripButtonPrint.DisplayStyle = ToolStripItemDisplayStyle.Image;
      toolStripButtonPrint.Image = Resources.print;
      resources.ApplyResources(toolStripButtonPrint, "toolStripButtonPrint");
      toolStripButtonPrint.Name = "toolStripButtonPrint";
      toolStripButtonPrint.Click += new EventHandler(toolStripButtonPrint_Click);
      // 
      // toolStripButtonCopy
      // 
      toolStripButtonCopy.DisplayStyle = ToolStripItemDisplayStyle.Image;
      toolStripButtonCopy.Image = Resources.copy;
      resources.ApplyResources(toolStripButtonCopy, "toolStripButtonCopy");
      toolStripButtonCopy.Name = "toolStripButtonCopy";
      toolStripButtonCopy.Click += new EventHandler(toolStripButtonCopy_Click);
      // 
      // toolStripButtonFind
      // 
      toolStripButtonFind.DisplayStyle = ToolStripItemDisplayStyle.Image;
      toolStripButtonFind.Image = Resources.search;
      resources.ApplyResources(toolStripButtonFind, "toolStripButtonFind");
      toolStripButtonFind.Name = "toolStripButtonFind";
      toolStripButtonFind.Click += new EventHandler(toolStripButtonFind_Click);
      // 
      // panelShowScript
      // 
      panelShowScript.Controls.Add(linkLblShowScript);
      panelShowScript.Controls.Add(label1);
      resources.ApplyResources(panelShowScript, "panelShowScript");
      panelShowScript.Name = "panelShowScript";
      // 
      // linkLblShowScript
      // 
      resources.ApplyResources(linkLblShowScript, "linkLblShowScript");
      linkLblShowScript.Name = "linkLblShowScript";
      linkLblShowScript.TabStop = true;
      linkLblShowScript.LinkClicked += new LinkLabelLinkClickedEventHandler(linkLblShowScript_LinkClicked);
      // 
      // label1
      // 
      resources.ApplyResources(label1, "label1");
      label1.Name = "label1";
      // 
      // Viewer
      // 
      resources.ApplyResources(this, "$this");
      AutoScaleMode = AutoScaleMode.Font;
      Controls.Add(syntaxEditor);
      Controls.Add(panelShowScript);
      Controls.Add(positionPanel);
      Controls.Add(toolStrip);
      Name = "Viewer";
      Resize += new EventHandler(Viewer_Resize);
      contextMenuStrip.ResumeLayout(false);
      positionPanel.ResumeLayout(false);
      positionPanel.PerformLayout();
      toolStrip.ResumeLayout(false);
      toolStrip.PerformLayout();
      panelShowScript.ResumeLayout(false);
      ResumeLayout(false);
      PerformLayout();
    }

    #endregion
  }

  /// <summary>
  /// Carries a script back from QueryScript handlers; an Str left null or empty tells every caller
  /// that no script is available.
  /// </summary>
  public class StringEventArgs : EventArgs
  {
    public string Str;
  }
}
