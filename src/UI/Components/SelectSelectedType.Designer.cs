#region Using

using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Quest.MaintenancePlan.UI.Components.Alias;
using Quest.MaintenancePlan.UI.Components.Primitive;

#endregion

namespace Quest.MaintenancePlan.UI.Components
{
    partial class SelectSelectedType
    {
        #region Instance Properties

        /// <summary>
        /// Какие базы включать в маску 
        /// </summary>
        [DefaultValue(null)]
        public object DataSource
        {
            get { return databasesList; }
            set
            {
                databasesList = value as Quest.MaintenancePlan.PL.Utils.Objects.DatabasesSelectedList;

                if (!object.ReferenceEquals(databasesList, null))
                {
                    Quest.MaintenancePlan.UI.Components.Alias.RadioButton button;

                    int index = 0;
                    foreach (Quest.MaintenancePlan.PL.Utils.Objects.NamedDescription instance in databasesList.ValueSelectionType)
                    {
                        button = typeButton[index];

                        button.Tag = instance.Value;
                        button.Text = instance.Name;
                        button.Enabled = instance.Enabled;
                        button.Checked = false;
                        button.CheckedChanged += new System.EventHandler(CheckedChanged);

                        index += 1;
                    }

                    Quest.MaintenancePlan.Interfaces.Enumerations.DatabaseSelectionType type = databasesList.DatabaseSelectionType;
                    SelectedValue = type == 0 ? Quest.MaintenancePlan.Interfaces.Enumerations.DatabaseSelectionType.AtLeastOne : type;
                    BindingUtils.BindTextBox(this.txtIncludeRegex, databasesList, "IsIncludeRegex", "IncludeRegexCaption");
                    BindingUtils.BindTextBox(this.txtIncludeWildcard, databasesList, "IsIncludeWildcard", "IncludeMaskCaption");
                }
            }
        }//SET DataSource

        [DefaultValue(null)]
        public object SelectedValue
        {
            set
            {
                if (typeButton[0] != null && typeButton[0].Tag != null && value != null)
                {
                    for (int i = 0; i < typeButton.Length; i++)
                    {
                        Quest.MaintenancePlan.UI.Components.Alias.RadioButton rbSelect = typeButton[i];
                        if (value.Equals(rbSelect.Tag))
                        {
                            rbSelect.Checked = true;
                            break;
                        }
                    }
                }
            }
        }
        #endregion//Instance Properties

        #region ComponentDesigner generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblTopDescription =
                new Quest.MaintenancePlan.UI.Components.Alias.Label();

            this.txtIncludeRegex =
                new Quest.MaintenancePlan.UI.Components.Primitive.ButtonEdit();
            this.txtIncludeWildcard =
                new Quest.MaintenancePlan.UI.Components.Primitive.ButtonEdit();

            this.rb6 = new Quest.MaintenancePlan.UI.Components.Alias.RadioButton();
            this.rb5 = new Quest.MaintenancePlan.UI.Components.Alias.RadioButton();
            this.rb4 = new Quest.MaintenancePlan.UI.Components.Alias.RadioButton();
            this.rb3 = new Quest.MaintenancePlan.UI.Components.Alias.RadioButton();
            this.rb2 = new Quest.MaintenancePlan.UI.Components.Alias.RadioButton();
            this.rb1 = new Quest.MaintenancePlan.UI.Components.Alias.RadioButton();
            this.SuspendLayout();
            // 
            // lblTopDescription
            // 
            this.lblTopDescription.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblTopDescription.Location = new System.Drawing.Point(3, 3);
            this.lblTopDescription.Name = "lblTopDescription";
            this.lblTopDescription.Size = new System.Drawing.Size(33, 13);
            this.lblTopDescription.TabIndex = 0;
            this.lblTopDescription.Text = "Select:";

            // 
            // txtIncludeRegex
            // 
            this.txtIncludeRegex.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtIncludeRegex.Location = new System.Drawing.Point(30, 157);
            this.txtIncludeRegex.MinimumSize = new System.Drawing.Size(0, 22);
            this.txtIncludeRegex.Name = "txtIncludeRegex";
            this.txtIncludeRegex.Size = new System.Drawing.Size(277, 22);
            this.txtIncludeRegex.TabIndex = 7;
            this.txtIncludeRegex.TextEnabled = false;
            // 
            // txtIncludeWildcard
            // 
            this.txtIncludeWildcard.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtIncludeWildcard.Location = new System.Drawing.Point(30, 113);
            this.txtIncludeWildcard.MinimumSize = new System.Drawing.Size(0, 22);
            this.txtIncludeWildcard.Name = "txtIncludeWildcard";
            this.txtIncludeWildcard.Size = new System.Drawing.Size(278, 22);
            this.txtIncludeWildcard.TabIndex = 5;
            this.txtIncludeWildcard.TextEnabled = false;
            // 
            // rb6
            // 
            this.rb6.AutoSize = true;
            this.rb6.Location = new System.Drawing.Point(10, 183);
            this.rb6.Name = "rb6";
            this.rb6.Size = new System.Drawing.Size(14, 13);
            this.rb6.TabIndex = 8;
            this.rb6.TabStop = true;
            this.rb6.UseVisualStyleBackColor = true;
            // 
            // rb5
            // 
            this.rb5.AutoSize = true;
            this.rb5.Location = new System.Drawing.Point(10, 141);
            this.rb5.Name = "rb5";
            this.rb5.Size = new System.Drawing.Size(14, 13);
            this.rb5.TabIndex = 6;
            this.rb5.TabStop = true;
            this.rb5.UseVisualStyleBackColor = true;
            // 
            // rb4
            // 
            this.rb4.AutoSize = true;
            this.rb4.Location = new System.Drawing.Point(10, 94);
            this.rb4.Name = "rb4";
            this.rb4.Size = new System.Drawing.Size(14, 13);
            this.rb4.TabIndex = 4;
            this.rb4.TabStop = true;
            this.rb4.UseVisualStyleBackColor = true;
            // 
            // rb3
            // 
            this.rb3.AutoSize = true;
            this.rb3.Location = new System.Drawing.Point(10, 71);
            this.rb3.Name = "rb3";
            this.rb3.Size = new System.Drawing.Size(14, 13);
            this.rb3.TabIndex = 3;
            this.rb3.TabStop = true;
            this.rb3.UseVisualStyleBackColor = true;
            // 
            // rb2
            // 
            this.rb2.AutoSize = true;
            this.rb2.Location = new System.Drawing.Point(10, 48);
            this.rb2.Name = "rb2";
            this.rb2.Size = new System.Drawing.Size(14, 13);
            this.rb2.TabIndex = 2;
            this.rb2.TabStop = true;
            this.rb2.UseVisualStyleBackColor = true;
            // 
            // rb1
            // 
            this.rb1.AutoSize = true;
            this.rb1.Location = new System.Drawing.Point(10, 25);
            this.rb1.Name = "rb1";
            this.rb1.Size = new System.Drawing.Size(14, 13);
            this.rb1.TabIndex = 1;
            this.rb1.TabStop = true;
            this.rb1.UseVisualStyleBackColor = true;

            // 
            // SelectSelectedType
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblTopDescription);
            this.Controls.Add(this.txtIncludeRegex);
            this.Controls.Add(this.txtIncludeWildcard);
            this.Controls.Add(this.rb6);
            this.Controls.Add(this.rb5);
            this.Controls.Add(this.rb4);
            this.Controls.Add(this.rb3);
            this.Controls.Add(this.rb2);
            this.Controls.Add(this.rb1);
            this.Name = "SelectSelectedType";
            this.Size = new System.Drawing.Size(311, 206);

            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
        #endregion//ComponentDesigner generated code

        #region Instance Fields

        private Quest.MaintenancePlan.PL.Utils.Objects.DatabasesSelectedList databasesList = null;

        //типов селекции баз данных
        private const int typeCount = 6;

        private readonly IBindableComponent[] refresh = new IBindableComponent[2];
        private readonly Quest.MaintenancePlan.UI.Components.Alias.RadioButton[] typeButton = new Quest.MaintenancePlan.UI.Components.Alias.RadioButton[typeCount];
        private System.ComponentModel.IContainer components;
        private Quest.MaintenancePlan.UI.Components.Alias.RadioButton rb1;
        private Quest.MaintenancePlan.UI.Components.Alias.RadioButton rb2;
        private Quest.MaintenancePlan.UI.Components.Alias.RadioButton rb3;
        private Quest.MaintenancePlan.UI.Components.Alias.RadioButton rb4;
        private Quest.MaintenancePlan.UI.Components.Alias.RadioButton rb5;
        private Quest.MaintenancePlan.UI.Components.Alias.RadioButton rb6;
        private Quest.MaintenancePlan.UI.Components.Primitive.ButtonEdit txtIncludeWildcard;
        private Quest.MaintenancePlan.UI.Components.Primitive.ButtonEdit txtIncludeRegex;
        protected Quest.MaintenancePlan.UI.Components.Alias.Label lblTopDescription;
        #endregion//Instance Fields
    }
}
