/*
 * Dialog that lists validation results in a ListBox. Callers assign an ArrayList to DataSource,
 * and the form only offers a Close button because btnOK is hidden.
 */
namespace Quest.MaintenancePlan.UI.Dialogs
{
    using System.Collections;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class WildcardResultView : CoreDialogEditUI
    {
        private IContainer components;
        private ListBox lbResult;

        public WildcardResultView()
        {
            this.InitializeComponent();
            // The designed size becomes the minimum, and the anchored list box grows with the
            // form.
            this.MinimumSize = new Size(this.Width, this.Height);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lbResult = new ListBox();
            this.panelBottom.BeginInit();
            this.panelBottom.SuspendLayout();
            base.SuspendLayout();
            this.panelBottom.Appearance.BackColor = Color.Transparent;
            this.panelBottom.Appearance.Options.UseBackColor = true;
            this.panelBottom.Location = new Point(0, 290);
            this.panelBottom.Size = new Size(0x12f, 0x2e);
            this.dnLine.Size = new Size(0x11d, 2);
            this.btnOK.Location = new Point(0x89, 14);
            this.btnOK.Visible = false;
            this.btnCancel.Location = new Point(0xda, 14);
            this.btnCancel.Text = "Close";
            this.lbResult.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;
            this.lbResult.FormattingEnabled = true;
            this.lbResult.Location = new Point(12, 12);
            this.lbResult.Name = "lbResult";
            this.lbResult.Size = new Size(0x117, 0x108);
            this.lbResult.TabIndex = 3;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.ClientSize = new Size(0x12f, 0x150);
            base.Controls.Add(this.lbResult);
            base.Name = "WildcardResultView";
            this.Text = "Validation Results";
            base.Controls.SetChildIndex(this.panelBottom, 0);
            base.Controls.SetChildIndex(this.lbResult, 0);
            this.panelBottom.EndInit();
            this.panelBottom.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        [DefaultValue((string) null)]
        public ArrayList DataSource
        {
            set
            {
                // The property can only be written. The ListBox shows each item's ToString text,
                // and assigning null empties the list.
                this.lbResult.DataSource = value;
            }
        }
    }
}
