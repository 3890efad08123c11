/*
 * Modal dialog that asks for a line number and limits it to the line count given to Init. The
 * caller reads LineNumber after the dialog closes. Every edit of the text box is parsed again by
 * SetLineNumber, which writes the corrected value back into the box.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Quest.MaintenancePlan.UI.Components.ScriptViewer
{
	/// <summary>
	/// Form that enables go to line operation on a source text editor.
	/// </summary>
    public class GoToLineForm : UI.Components.Alias.CoreForm
	{

        #region Vars

        private System.ComponentModel.Container components;
        private Quest.MaintenancePlan.UI.Components.Alias.Button cancelButton;
        private Quest.MaintenancePlan.UI.Components.Alias.Button okButton;
        private Quest.MaintenancePlan.UI.Components.Alias.Label lineNumberLabel;
        private Quest.MaintenancePlan.UI.Components.Alias.TextBox lineNumberTextBox;

        /// <summary>
        /// Both fields stay 1 until Init sets them.
        /// </summary>
        private int m_LineNumber = 1;
        private int m_LineNumberCount = 1;
        #endregion

		/// <summary>
		/// Creates a new instance of the GoToLineForm class.
		/// </summary>
        public GoToLineForm()
            : base()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

        /// <summary>
        /// Line number from init or set
        /// </summary>
        public int LineNumber
        {
            get 
            {
                return m_LineNumber;
            }
            private set 
            {
                m_LineNumber = value;
            }
        }
        
        
        /// <summary>
        /// Parses the trimmed text and caps it at the line count; text that doesn't parse, such as
        /// an empty box or "abc", gives 1. With a count of 50, typing "75" gives 50. The result is
        /// always written back and selected, so the next keystroke replaces it.
        /// </summary>
        private void SetLineNumber()
		{
			try
			{
				this.LineNumber = int.Parse(this.lineNumberTextBox.Text.Trim());
				if (this.m_LineNumberCount < this.LineNumber)
				{
					this.LineNumber = m_LineNumberCount;
				}
			}
			catch
			{
				this.LineNumber = 1;
			}
			finally
			{
                // Writing the text from inside TextChanged raises the event again, but the second
                // parse gives the same value and the same text, so the recursion stops.
                this.lineNumberTextBox.Text = this.LineNumber.ToString();
				this.lineNumberTextBox.SelectAll();
			}
		}

        private void lineNumberTextBox_TextChanged(object sender, EventArgs e)
        {
            SetLineNumber();
        }

        /// <summary>
        /// Stores the values without capping them. Init(120, 100) puts "120" in the box, and when
        /// that changes the text, TextChanged caps it to 100.
        /// </summary>
        public void Init(int pLineNumber, int pLineCount)
        {
            m_LineNumber = pLineNumber;
            m_LineNumberCount = pLineCount;
            this.lineNumberLabel.Text = Properties.Resources.strLineNumber + m_LineNumberCount + "):";
            this.lineNumberTextBox.Text = this.LineNumber.ToString();
            this.lineNumberTextBox.SelectAll();
        }

        #region Windows Forms Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GoToLineForm));
            this.cancelButton = new Quest.MaintenancePlan.UI.Components.Alias.Button();
            this.okButton = new Quest.MaintenancePlan.UI.Components.Alias.Button();
            this.lineNumberLabel = new Quest.MaintenancePlan.UI.Components.Alias.Label();
            this.lineNumberTextBox = new Quest.MaintenancePlan.UI.Components.Alias.TextBox();
            this.SuspendLayout();
            // 
            // cancelButton
            // 
            resources.ApplyResources(this.cancelButton, "cancelButton");
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Name = "cancelButton";
            // 
            // okButton
            // 
            resources.ApplyResources(this.okButton, "okButton");
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Name = "okButton";
            // 
            // lineNumberLabel
            // 
            resources.ApplyResources(this.lineNumberLabel, "lineNumberLabel");
            this.lineNumberLabel.Name = "lineNumberLabel";
            // 
            // lineNumberTextBox
            // 
            resources.ApplyResources(this.lineNumberTextBox, "lineNumberTextBox");
            this.lineNumberTextBox.Name = "lineNumberTextBox";
            this.lineNumberTextBox.TextChanged += new System.EventHandler(this.lineNumberTextBox_TextChanged);
            // 
            // GoToLineForm
            // 
            this.AcceptButton = this.okButton;
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.cancelButton;
            this.Controls.Add(this.lineNumberTextBox);
            this.Controls.Add(this.lineNumberLabel);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GoToLineForm";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

	}
}
