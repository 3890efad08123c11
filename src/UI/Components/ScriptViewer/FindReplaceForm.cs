/*
 * Runs one shared find-and-replace dialog over a SyntaxEditor and keeps the search settings in a
 * static options object, so a new dialog reopens with the last used values. ViewFindReplaceForm
 * creates a form when none is showing, binds it to the editor through Init and shows it modally.
 * The constructor loads the static options into the controls and picks the find-only layout. Each
 * Find, Replace or Replace All click copies the controls back into those options and passes them
 * to the FindReplace service of the editor's selected view. Result messages are shown from DoWork.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using DevExpress.XtraEditors;
using ActiproSoftware.WinUICore;
using ActiproSoftware.SyntaxEditor;

namespace Quest.MaintenancePlan.UI.Components.ScriptViewer
{
	/// <summary>
	/// Form that enables find and replace operations on a source text editor.
	/// </summary>
    public sealed class FindReplaceForm : UI.Components.Alias.CoreForm
	{

		#region Private methods
    
		/// <summary>
		/// Shared by every instance: ManualInitialize reads it when a form is built and DoWork
		/// overwrites it before each operation, so values last for the life of the process.
		/// </summary>
		private static FindReplaceOptions m_s_Options = new FindReplaceOptions();
		/// <summary>
		/// Keeps the last created form even after it closes; ViewFindReplaceForm uses its Visible
		/// flag to decide whether a new form is needed.
		/// </summary>
		private static FindReplaceForm m_s_Instance = null;

        /// <summary>
        /// Editor where the find and replace operations are executed
        /// </summary>
        private SyntaxEditor m_syntaxEditor;

        /// <summary>
        /// Button that starts the operation
        /// </summary>
        private enum ButtonPressed
        {
            /// <summary>
            /// Selects which FindReplace call DoWork makes; ReplaceAll also stops the "reached the
            /// starting point" message.
            /// </summary>
            Find = 0,
            Replace = 1,
            ReplaceAll = 2
        }

        /// <summary>
        /// Generate a new instance
        /// </summary>
        private static void GenerateInstance()
        {
            //Check the current instance before open
            if (Instance != null &&
                Instance.Visible == true)
            {
                // A visible previous form is closed before the reference is overwritten, so it
                // isn't left open with nothing pointing to it.
                Instance.Close();
            }
            //start new instance
            Instance  = new FindReplaceForm();
        }

        /// <summary>
        /// Return or set the static instance
        /// </summary>
        private static FindReplaceForm Instance
        {
            get
            {
                return m_s_Instance;
            }
            set
            {
                m_s_Instance = value;
            }
        }

        /// <summary>
        /// tipo de ventana a mostrar (ReplaceOrFind o OnlyFind)
        /// </summary>
        FindReplaceFormViewType m_TypeView = FindReplaceFormViewType.OnlyFind;

        #endregion 

        #region Initials methods

        /// <summary>
        /// This method genereta the form for replace text
        /// </summary>
        /// <param name="pOwner">Form father</param>
        /// <param name="pEditor">Parent Sintax editor</param>
        /// <param name="pTypeView">Type view to show</param>
        public static void ViewFindReplaceForm(Form pOwner, SyntaxEditor pEditor, FindReplaceFormViewType pTypeView)
        {
            // A new form is built whenever the previous one is gone or hidden, and it starts from
            // m_s_Options. If the user types "foo" and closes without pressing a find button, the
            // next form won't show "foo", because options are saved only in DoWork.
            if (Instance == null ||
                Instance.Visible == false)
            {
                GenerateInstance();   
            }

            //Check If the instance is visible => not show
            if (Instance.Visible == false)
            {
                // Init has to run before ShowDialog, because ShowDialog blocks until the form
                // closes; a call made while the form is visible skips this block and does nothing.
                Instance.Init(pEditor, pTypeView);
                // Modal with the given owner, so control returns to the caller only after the
                // dialog is closed.
                Instance.ShowDialog(pOwner);
            }
        }

        /// <summary>
        /// This method generate the form only foc find test
        /// </summary>
        public FindReplaceForm()
            : base()
        {
            InitializeComponent();

            // Must follow InitializeComponent, since it writes to the controls that method
            // creates.
            ManualInitialize();
        }

        /// <summary>
        /// Loads the saved options into the controls.
        /// </summary>
        private void ManualInitialize() 
        {
            searchTypeDropDownList.SelectedIndex = 0;

            // When the loaded text differs from the current text, TextChanged fires and
            // findTextBox_TextChanged sets the enabled state of the three action buttons.
            findTextBox.Text = m_s_Options.FindText;
            replaceTextBox.Text = m_s_Options.ReplaceText;
            matchCaseCheckBox.Checked = m_s_Options.MatchCase;
            matchWholeWordCheckBox.Checked = m_s_Options.MatchWholeWord;
            searchUpCheckBox.Checked = m_s_Options.SearchUp;
            searchHiddenTextCheckBox.Checked = m_s_Options.SearchHiddenText;
            searchInSelectionCheckBox.Checked = m_s_Options.SearchInSelection;
            // A change to the checked state raises CheckedChanged, which enables or disables the
            // drop-down and the insert-menu button to match.
            searchTypeCheckBox.Checked = (m_s_Options.SearchType != FindReplaceSearchType.Normal);
            // Inverse of the mapping in UpdateFindReplaceOptions: Wildcard gives index 1, while
            // RegularExpression and Normal both give index 0; with Normal the checkbox above is
            // unchecked, so the index is ignored.
            searchTypeDropDownList.SelectedIndex = (m_s_Options.SearchType == FindReplaceSearchType.Wildcard) ? 1 : 0;
            // m_TypeView is still OnlyFind here, so a new form always starts in the find-only
            // layout, and Init switches it if the caller asked for FindAndReplace.
            ChangeView(m_TypeView);
        }

        /// <summary>
        /// Metodo que cambia la visibilidad del los componentes visuales 
        /// </summary>
        /// <param name="pTypeView">Tipo de vista a mostrar</param>
        private void ChangeView(FindReplaceFormViewType pTypeView)
        {
            this.TypeView = pTypeView;
            // Any view other than FindAndReplace hides the replace controls. With FindAndReplace
            // the close button goes to Top 89 and the height to 188; with OnlyFind they are 34 and
            // 160.
            bool nbValue = (TypeView == FindReplaceFormViewType.FindAndReplace);            
            replaceLabel.Visible = nbValue;
            replaceButton.Visible = nbValue;
            replaceAllButton.Visible = nbValue;
            replaceTextBox.Visible = nbValue;
            closeButton.Top = (nbValue) ? 89 : 34;
            this.Height = (nbValue) ? 188 : 160;
        }
                
        /// <summary>
        /// This method initializes the common variables of this class
        /// </summary>
        /// <param name="pEditor">Text editor to find and replace</param>
        /// <param name="pTypeView">Type view to show</param>
        /// <returns>true if all is ok; otherwise return false</returns>
        private bool Init(SyntaxEditor pEditor, FindReplaceFormViewType pTypeView)
		{
			// A null editor leaves m_syntaxEditor and the layout as they were and reports false.
			if (pEditor == null)
			{
				return false;
			}
            m_syntaxEditor = pEditor;

            //Change the aperance
            if (TypeView != pTypeView)
            {
                ChangeView(pTypeView);
            }


			return true;
		}

        #endregion

        #region Public properties
        /// <summary>
        /// Read-only from outside; ChangeView is the only code that changes it, so the value always
        /// matches the layout on screen.
        /// </summary>
        public FindReplaceFormViewType TypeView
        {
            get 
            { 
                return m_TypeView; 
            }
            private set 
            { 
                m_TypeView = value; 
            }
        }
        #endregion Public properties
        
        #region Windows Forms Designer generated code 

        private Quest.MaintenancePlan.UI.Components.Alias.TextBox findTextBox;
		private Quest.MaintenancePlan.UI.Components.Alias.Button findNextButton;
		private Quest.MaintenancePlan.UI.Components.Alias.Label findLabel;
		private Quest.MaintenancePlan.UI.Components.Alias.CheckBox searchTypeCheckBox;
		/// <summary>
		/// Index 0 means regular expression and index 1 means wildcard, both in
		/// UpdateFindReplaceOptions and in findInsertButton_Click.
		/// </summary>
		private System.Windows.Forms.ComboBox searchTypeDropDownList;
		private Quest.MaintenancePlan.UI.Components.Alias.CheckBox matchCaseCheckBox;
		private Quest.MaintenancePlan.UI.Components.Alias.CheckBox matchWholeWordCheckBox;
		private Quest.MaintenancePlan.UI.Components.Alias.CheckBox searchUpCheckBox;
		private Quest.MaintenancePlan.UI.Components.Alias.Button replaceButton;
		private Quest.MaintenancePlan.UI.Components.Alias.Button replaceAllButton;
		private Quest.MaintenancePlan.UI.Components.Alias.Button closeButton;
		private Quest.MaintenancePlan.UI.Components.Alias.Label replaceLabel;
		private Quest.MaintenancePlan.UI.Components.Alias.TextBox replaceTextBox;
		private Quest.MaintenancePlan.UI.Components.Alias.CheckBox searchInSelectionCheckBox;
		private Quest.MaintenancePlan.UI.Components.Alias.CheckBox searchHiddenTextCheckBox;
		private Quest.MaintenancePlan.UI.Components.Alias.Button findInsertButton;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}

			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FindReplaceForm));
            this.findTextBox = new Quest.MaintenancePlan.UI.Components.Alias.TextBox();
            this.findNextButton = new Quest.MaintenancePlan.UI.Components.Alias.Button();
            this.findLabel = new Quest.MaintenancePlan.UI.Components.Alias.Label();
            this.searchTypeCheckBox = new Quest.MaintenancePlan.UI.Components.Alias.CheckBox();
            this.searchTypeDropDownList = new Quest.MaintenancePlan.UI.Components.Alias.ComboBox();
            this.matchCaseCheckBox = new Quest.MaintenancePlan.UI.Components.Alias.CheckBox();
            this.matchWholeWordCheckBox = new Quest.MaintenancePlan.UI.Components.Alias.CheckBox();
            this.searchUpCheckBox = new Quest.MaintenancePlan.UI.Components.Alias.CheckBox();
            this.replaceButton = new Quest.MaintenancePlan.UI.Components.Alias.Button();
            this.replaceAllButton = new Quest.MaintenancePlan.UI.Components.Alias.Button();
            this.closeButton = new Quest.MaintenancePlan.UI.Components.Alias.Button();
            this.replaceLabel = new Quest.MaintenancePlan.UI.Components.Alias.Label();
            this.replaceTextBox = new Quest.MaintenancePlan.UI.Components.Alias.TextBox();
            this.searchInSelectionCheckBox = new Quest.MaintenancePlan.UI.Components.Alias.CheckBox();
            this.searchHiddenTextCheckBox = new Quest.MaintenancePlan.UI.Components.Alias.CheckBox();
            this.findInsertButton = new Quest.MaintenancePlan.UI.Components.Alias.Button();
            this.SuspendLayout();
            // 
            // findTextBox
            // 
            resources.ApplyResources(this.findTextBox, "findTextBox");
            this.findTextBox.Name = "findTextBox";
            this.findTextBox.TextChanged += new System.EventHandler(this.findTextBox_TextChanged);
            // 
            // findNextButton
            // 
            resources.ApplyResources(this.findNextButton, "findNextButton");
            this.findNextButton.Name = "findNextButton";
            this.findNextButton.Click += new System.EventHandler(this.findButton_Click);
            // 
            // findLabel
            // 
            resources.ApplyResources(this.findLabel, "findLabel");
            this.findLabel.Name = "findLabel";
            // 
            // searchTypeCheckBox
            // 
            resources.ApplyResources(this.searchTypeCheckBox, "searchTypeCheckBox");
            this.searchTypeCheckBox.Name = "searchTypeCheckBox";
            this.searchTypeCheckBox.CheckedChanged += new System.EventHandler(this.searchTypeCheckBox_CheckedChanged);
            // 
            // searchTypeDropDownList
            // 
            resources.ApplyResources(this.searchTypeDropDownList, "searchTypeDropDownList");
            this.searchTypeDropDownList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.searchTypeDropDownList.Items.AddRange(new object[] {
            resources.GetString("searchTypeDropDownList.Items"),
            resources.GetString("searchTypeDropDownList.Items1")});
            this.searchTypeDropDownList.Name = "searchTypeDropDownList";
            // 
            // matchCaseCheckBox
            // 
            resources.ApplyResources(this.matchCaseCheckBox, "matchCaseCheckBox");
            this.matchCaseCheckBox.Name = "matchCaseCheckBox";
            // 
            // matchWholeWordCheckBox
            // 
            resources.ApplyResources(this.matchWholeWordCheckBox, "matchWholeWordCheckBox");
            this.matchWholeWordCheckBox.Name = "matchWholeWordCheckBox";
            // 
            // searchUpCheckBox
            // 
            resources.ApplyResources(this.searchUpCheckBox, "searchUpCheckBox");
            this.searchUpCheckBox.Name = "searchUpCheckBox";
            // 
            // replaceButton
            // 
            resources.ApplyResources(this.replaceButton, "replaceButton");
            this.replaceButton.Name = "replaceButton";
            this.replaceButton.Click += new System.EventHandler(this.replaceButton_Click);
            // 
            // replaceAllButton
            // 
            resources.ApplyResources(this.replaceAllButton, "replaceAllButton");
            this.replaceAllButton.Name = "replaceAllButton";
            this.replaceAllButton.Click += new System.EventHandler(this.replaceAllButton_Click);
            // 
            // closeButton
            // 
            resources.ApplyResources(this.closeButton, "closeButton");
            this.closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.closeButton.Name = "closeButton";
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // replaceLabel
            // 
            resources.ApplyResources(this.replaceLabel, "replaceLabel");
            this.replaceLabel.Name = "replaceLabel";
            // 
            // replaceTextBox
            // 
            resources.ApplyResources(this.replaceTextBox, "replaceTextBox");
            this.replaceTextBox.Name = "replaceTextBox";
            // 
            // searchInSelectionCheckBox
            // 
            resources.ApplyResources(this.searchInSelectionCheckBox, "searchInSelectionCheckBox");
            this.searchInSelectionCheckBox.Name = "searchInSelectionCheckBox";
            // 
            // searchHiddenTextCheckBox
            // 
            resources.ApplyResources(this.searchHiddenTextCheckBox, "searchHiddenTextCheckBox");
            this.searchHiddenTextCheckBox.Checked = true;
            this.searchHiddenTextCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.searchHiddenTextCheckBox.Name = "searchHiddenTextCheckBox";
            // 
            // findInsertButton
            // 
            resources.ApplyResources(this.findInsertButton, "findInsertButton");
            this.findInsertButton.Name = "findInsertButton";
            this.findInsertButton.Click += new System.EventHandler(this.findInsertButton_Click);
            // 
            // FindReplaceForm
            // 
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.closeButton;
            this.Controls.Add(this.findInsertButton);
            this.Controls.Add(this.searchHiddenTextCheckBox);
            this.Controls.Add(this.searchInSelectionCheckBox);
            this.Controls.Add(this.replaceLabel);
            this.Controls.Add(this.findLabel);
            this.Controls.Add(this.replaceTextBox);
            this.Controls.Add(this.closeButton);
            this.Controls.Add(this.replaceAllButton);
            this.Controls.Add(this.replaceButton);
            this.Controls.Add(this.searchUpCheckBox);
            this.Controls.Add(this.matchWholeWordCheckBox);
            this.Controls.Add(this.matchCaseCheckBox);
            this.Controls.Add(this.searchTypeDropDownList);
            this.Controls.Add(this.searchTypeCheckBox);
            this.Controls.Add(this.findNextButton);
            this.Controls.Add(this.findTextBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FindReplaceForm";
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();

		}

        #endregion

        #region Public methods

        /// <summary>
        /// Method that shows find and insert menu
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void findInsertButton_Click(object sender, EventArgs e)
        {
            // Builds a fresh menu of pattern tokens for the syntax picked in the drop-down; each
            // item's last argument is the token that menuItem_Click inserts.
            OwnerDrawContextMenu menu = new OwnerDrawContextMenu();
            // Index 0 lists regular-expression tokens; any other index lists the wildcard tokens.
            if (this.searchTypeDropDownList.SelectedIndex == 0)
            {
                menu.MenuItems.Add(new OwnerDrawMenuItem(Properties.Resources.strAnySingleCharacter, -1, new EventHandler(this.menuItem_Click), Shortcut.None, ".")); 
                menu.MenuItems.Add(new OwnerDrawMenuItem(Properties.Resources.strZeroOrMore, -1, new EventHandler(this.menuItem_Click), Shortcut.None, "*"));
                menu.MenuItems.Add(new OwnerDrawMenuItem(Properties.Resources.strOneOrMore, -1, new EventHandler(this.menuItem_Click), Shortcut.None, "+"));
                menu.MenuItems.Add(new OwnerDrawMenuItem("-"));
                menu.MenuItems.Add(new OwnerDrawMenuItem(Properties.Resources.strBeginOfLine, -1, new EventHandler(this.menuItem_Click), Shortcut.None, "^"));
                menu.MenuItems.Add(new OwnerDrawMenuItem(Properties.Resources.strEndOfLine, -1, new EventHandler(this.menuItem_Click), Shortcut.None, "$"));
                menu.MenuItems.Add(new OwnerDrawMenuItem(Properties.Resources.strWordBoundary, -1, new EventHandler(this.menuItem_Click), Shortcut.None, "\\b"));
                menu.MenuItems.Add(new OwnerDrawMenuItem(Properties.Resources.strWhitespace, -1, new EventHandler(this.menuItem_Click), Shortcut.None, "\\s"));
                menu.MenuItems.Add(new OwnerDrawMenuItem(Properties.Resources.strLineBreak, -1, new EventHandler(this.menuItem_Click), Shortcut.None, "\\n"));
                menu.MenuItems.Add(new OwnerDrawMenuItem("-"));
                menu.MenuItems.Add(new OwnerDrawMenuItem(Properties.Resources.AnyOneCharacterInTheSet, -1, new EventHandler(this.menuItem_Click), Shortcut.None, "[ ]"));
                menu.MenuItems.Add(new OwnerDrawMenuItem(Properties.Resources.strAnyOneCharacterNotInTheSet, -1, new EventHandler(this.menuItem_Click), Shortcut.None, @"[^ ]"));
                menu.MenuItems.Add(new OwnerDrawMenuItem(Properties.Resources.strOr, -1, new EventHandler(this.menuItem_Click), Shortcut.None, "|"));
                menu.MenuItems.Add(new OwnerDrawMenuItem(Properties.Resources.strEscapeSpecialCharacter, -1, new EventHandler(this.menuItem_Click), Shortcut.None, @"\"));
            }
            else //this.searchTypeDropDownList.SelectedIndex == 1
            {
                menu.MenuItems.Add(new OwnerDrawMenuItem(Properties.Resources.strZeroOrMoreOfAnyCharacter, -1, new EventHandler(this.menuItem_Click), Shortcut.None, "*"));
                menu.MenuItems.Add(new OwnerDrawMenuItem(Properties.Resources.strAnySingleCharacter1, -1, new EventHandler(this.menuItem_Click), Shortcut.None, "?"));
                menu.MenuItems.Add(new OwnerDrawMenuItem(Properties.Resources.strAnySingleDigit, -1, new EventHandler(this.menuItem_Click), Shortcut.None, "#"));
                menu.MenuItems.Add(new OwnerDrawMenuItem(Properties.Resources.strAnyOneCharacterInTheSet, -1, new EventHandler(this.menuItem_Click), Shortcut.None, "[ ]"));
                menu.MenuItems.Add(new OwnerDrawMenuItem(Properties.Resources.strAnyOneCharacterNotIinTheSet, -1, new EventHandler(this.menuItem_Click), Shortcut.None, @"[! ]"));
            }
            // Opens the menu at the top-right corner of the insert button.
            menu.Show(this.findInsertButton, new Point(this.findInsertButton.ClientRectangle.Right, this.findInsertButton.ClientRectangle.Top));
        }

        /// <summary>
        /// The event by clicks in the menu
        /// </summary>
        /// <param name="sender">Objet menu clicked</param>
        /// <param name="e">Parameter type EvenArgs</param>
        private void menuItem_Click(object sender, EventArgs e)
        {
            // Setting SelectedText replaces the find box's selection with the item's token, or
            // inserts it at the caret. Choosing the end-of-line item with the caret after "abc"
            // gives "abc$". The text change then raises findTextBox_TextChanged.
            this.findTextBox.SelectedText = ((OwnerDrawMenuItem)sender).Tag.ToString();
        }

        /// <summary>
        /// Method to initalize or disable the combobox for query
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void searchTypeCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Tokens and syntax choice only matter for pattern searches; when unchecked,
            // UpdateFindReplaceOptions sends Normal whatever the drop-down shows.
            findInsertButton.Enabled = searchTypeCheckBox.Checked;
            searchTypeDropDownList.Enabled = searchTypeCheckBox.Checked;
        }

        #endregion Public methods

        #region Private methods

        /// <summary>
        /// Method to execute find or replace process of text
        /// </summary>
        /// <param name="pButton">Type button pressed (find or replace)</param>
        private FindReplaceResultSet DoWork(ButtonPressed pButton)
        {
            // Options are refreshed from the controls before every operation, so each call sees
            // the current input and the next new form reopens with it.
            this.UpdateFindReplaceOptions(m_s_Options);
            FindReplaceResultSet lResult = null;
            try
            {
                switch (pButton)
                {
                    case ButtonPressed.Find:
                        lResult = m_syntaxEditor.SelectedView.FindReplace.Find(m_s_Options);
                        break;
                    case ButtonPressed.Replace:
                        lResult = m_syntaxEditor.SelectedView.FindReplace.Replace(m_s_Options);
                        break;
                    case ButtonPressed.ReplaceAll:
                        lResult = m_syntaxEditor.SelectedView.FindReplace.ReplaceAll(m_s_Options);
                        break;
                }
            }
            catch (Exception oExce)
            {
                // Any exception from the editor call is reported here and a null result is
                // returned, which skips the result messages below.
                MessageBox.Show(this, Properties.Resources.strAnErrorOccurred + Environment.NewLine + oExce.Message, Properties.Resources.strFindReplaceError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return lResult;
            }
            if (lResult != null)
            {
                // The wrap-around message takes precedence over "not found": a Find that passes
                // its start offset shows only that message, even when Count is above zero. Replace
                // All never shows it, so a Replace All with Count 0 shows "not found".
                if (lResult.PastSearchStartOffset && pButton != ButtonPressed.ReplaceAll)
                {
                    MessageBox.Show(this, Properties.Resources.strFindReachedTheStartingPoint, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else if (lResult.Count == 0)
                {
                    MessageBox.Show(this, Properties.Resources.strTheSpecifiedTextWasNotFound, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            // The button handlers ignore this return value; results reach the user only through
            // the messages above.
            return lResult;
        }

        /// <summary>
        /// Updates the find/replace options.
        /// </summary>
        private void UpdateFindReplaceOptions(FindReplaceOptions pOptions)
        {
            pOptions.FindText = this.findTextBox.Text;
            pOptions.ReplaceText = this.replaceTextBox.Text;
            pOptions.MatchCase = this.matchCaseCheckBox.Checked;
            pOptions.MatchWholeWord = this.matchWholeWordCheckBox.Checked;
            pOptions.SearchHiddenText = this.searchHiddenTextCheckBox.Checked;
            pOptions.SearchInSelection = this.searchInSelectionCheckBox.Checked;
            pOptions.SearchUp = this.searchUpCheckBox.Checked;
            // Unchecked gives Normal whatever the list shows; checked with index 0 gives
            // RegularExpression, and checked with index 1 gives Wildcard.
            pOptions.SearchType = (searchTypeCheckBox.Checked ? ((searchTypeDropDownList.SelectedIndex == 0) ? FindReplaceSearchType.RegularExpression : FindReplaceSearchType.Wildcard) : FindReplaceSearchType.Normal);
        }

        #endregion Private methods

        #region Find_Replace_Buttons

        /// <summary>
        /// Find text in the string
        /// </summary>
        private void findButton_Click(object sender, EventArgs e)
        {
            DoWork(ButtonPressed.Find);
        }

        /// <summary>
        /// Replace next text
        /// </summary>
        private void replaceButton_Click(object sender, EventArgs e)
        {
            DoWork(ButtonPressed.Replace);
        }

        /// <summary>
        /// Replace all texts
        /// </summary>
        private void replaceAllButton_Click(object sender, EventArgs e)
        {
            DoWork(ButtonPressed.ReplaceAll);
        }

        #endregion

        #region Close_buton_click

        /// <summary>
        /// Close Form
        /// </summary>
        private void closeButton_Click(object sender, EventArgs e)
        {
            // The close button is also the form's CancelButton, so Escape closes the form too.
            // Once closed, Visible is false, and the next ViewFindReplaceForm call builds a new
            // form.
            this.Close();
        }

        #endregion

        #region Changed text

        /// <summary>
        /// Method to (dis)enable buttons for find, replace and replace all features.
        /// </summary>
        private void findTextBox_TextChanged(object sender, EventArgs e)
        {
            // An empty find box disables Find, Replace and Replace All together; the replace
            // button simply follows the find button's state.
            findNextButton.Enabled = findTextBox.Text.Length > 0;
            replaceButton.Enabled = findNextButton.Enabled;
            replaceAllButton.Enabled = findTextBox.Text.Length > 0;
        }

        #endregion

    }
}
