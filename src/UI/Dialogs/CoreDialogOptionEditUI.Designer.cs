using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTab;

namespace Quest.MaintenancePlan.UI.Dialogs
{
    public partial class CoreDialogOptionEditUI
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CoreDialogOptionEditUI));
            this.pnlBk = new UI.Components.Alias.Panel();
            this.lnLeft = new UI.Components.Primitive.LabeledLine();
            this.pnlRight = new UI.Components.Alias.Panel();
            this.lnUp = new UI.Components.Primitive.LabeledLine();
            this.pages = new DevExpress.XtraTab.XtraTabControl();
            this.pnlTop = new UI.Components.Alias.Panel();
            this.toolBar = new System.Windows.Forms.ToolBar();
            this.tbbtnRefresh = new System.Windows.Forms.ToolBarButton();
            this.tbbtnHelp = new System.Windows.Forms.ToolBarButton();
            this.ilToolBar = new System.Windows.Forms.ImageList(this.components);
            this.spLeft = new System.Windows.Forms.Splitter();
            this.pnlLeft = new UI.Components.Alias.Panel();
            this.connectionInfo = new UI.Components.ConnectionInfo();
            this.pnlBtn = new UI.Components.Alias.Panel();
            this.lblLiteSpeed = new UI.Components.Primitive.AdvancedLabel();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.cbxLiteSpeed = new UI.Components.Alias.CheckBox();
            this.pnlLeftFill = new UI.Components.Alias.Panel();
            this.listView = new DevExpress.XtraEditors.ImageListBoxControl();
            this.il = new System.Windows.Forms.ImageList(this.components);
            this.lblSelectPage = new UI.Components.Primitive.AdvancedLabel();
            this.button2 = new UI.Components.Alias.Button();
            ((System.ComponentModel.ISupportInitialize)(this.panelBottom)).BeginInit();
            this.panelBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlBk)).BeginInit();
            this.pnlBk.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlRight)).BeginInit();
            this.pnlRight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pages)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlTop)).BeginInit();
            this.pnlTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlLeft)).BeginInit();
            this.pnlLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlBtn)).BeginInit();
            this.pnlBtn.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxLiteSpeed.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlLeftFill)).BeginInit();
            this.pnlLeftFill.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.listView)).BeginInit();
            this.SuspendLayout();
            // 
            // panelBottom
            // 
            this.panelBottom.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.panelBottom.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this.panelBottom, "panelBottom");
            // 
            // dnLine
            // 
            resources.ApplyResources(this.dnLine, "dnLine");
            // 
            // btnOK
            // 
            this.btnOK.Appearance.Font = new System.Drawing.Font("Tahoma", 8F);
            this.btnOK.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.btnOK, "btnOK");
            // 
            // btnCancel
            // 
            this.btnCancel.Appearance.Font = new System.Drawing.Font("Tahoma", 8F);
            this.btnCancel.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            // 
            // pnlBk
            // 
            this.pnlBk.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pnlBk.Appearance.Options.UseBackColor = true;
            this.pnlBk.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlBk.Controls.Add(this.lnLeft);
            this.pnlBk.Controls.Add(this.pnlRight);
            this.pnlBk.Controls.Add(this.spLeft);
            this.pnlBk.Controls.Add(this.pnlLeft);
            resources.ApplyResources(this.pnlBk, "pnlBk");
            this.pnlBk.Name = "pnlBk";
            // 
            // lnLeft
            // 
            this.lnLeft.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.lnLeft, "lnLeft");
            this.lnLeft.Name = "lnLeft";
            // 
            // pnlRight
            // 
            this.pnlRight.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pnlRight.Appearance.Options.UseBackColor = true;
            this.pnlRight.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlRight.Controls.Add(this.lnUp);
            this.pnlRight.Controls.Add(this.pages);
            this.pnlRight.Controls.Add(this.pnlTop);
            resources.ApplyResources(this.pnlRight, "pnlRight");
            this.pnlRight.Name = "pnlRight";
            // 
            // lnUp
            // 
            this.lnUp.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.lnUp, "lnUp");
            this.lnUp.Name = "lnUp";
            // 
            // pages
            // 
            resources.ApplyResources(this.pages, "pages");
            this.pages.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.pages.LookAndFeel.UseDefaultLookAndFeel = false;
            this.pages.Name = "pages";
            // 
            // pnlTop
            // 
            this.pnlTop.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pnlTop.Appearance.Options.UseBackColor = true;
            this.pnlTop.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlTop.Controls.Add(this.toolBar);
            resources.ApplyResources(this.pnlTop, "pnlTop");
            this.pnlTop.Name = "pnlTop";
            // 
            // toolBar
            // 
            resources.ApplyResources(this.toolBar, "toolBar");
            this.toolBar.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
            this.tbbtnRefresh,
            this.tbbtnHelp});
            this.toolBar.Divider = false;
            this.toolBar.ImageList = this.ilToolBar;
            this.toolBar.Name = "toolBar";
            this.toolBar.TabStop = true;
            this.toolBar.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolBar_ButtonClick);
            // 
            // tbbtnRefresh
            // 
            resources.ApplyResources(this.tbbtnRefresh, "tbbtnRefresh");
            this.tbbtnRefresh.Name = "tbbtnRefresh";
            // 
            // tbbtnHelp
            // 
            resources.ApplyResources(this.tbbtnHelp, "tbbtnHelp");
            this.tbbtnHelp.Name = "tbbtnHelp";
            // 
            // ilToolBar
            // 
            this.ilToolBar.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilToolBar.ImageStream")));
            this.ilToolBar.TransparentColor = System.Drawing.Color.Transparent;
            this.ilToolBar.Images.SetKeyName(0, "");
            this.ilToolBar.Images.SetKeyName(1, "");
            // 
            // spLeft
            // 
            resources.ApplyResources(this.spLeft, "spLeft");
            this.spLeft.Name = "spLeft";
            this.spLeft.TabStop = false;
            // 
            // pnlLeft
            // 
            this.pnlLeft.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pnlLeft.Appearance.Options.UseBackColor = true;
            this.pnlLeft.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlLeft.Controls.Add(this.connectionInfo);
            this.pnlLeft.Controls.Add(this.pnlBtn);
            this.pnlLeft.Controls.Add(this.pnlLeftFill);
            resources.ApplyResources(this.pnlLeft, "pnlLeft");
            this.pnlLeft.Name = "pnlLeft";
            // 
            // connectionInfo
            // 
            this.connectionInfo.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.connectionInfo, "connectionInfo");
            this.connectionInfo.Name = "connectionInfo";
            // 
            // pnlBtn
            // 
            this.pnlBtn.Appearance.BackColor = System.Drawing.Color.White;
            this.pnlBtn.Appearance.Options.UseBackColor = true;
            this.pnlBtn.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlBtn.Controls.Add(this.lblLiteSpeed);
            this.pnlBtn.Controls.Add(this.pictureBox2);
            this.pnlBtn.Controls.Add(this.cbxLiteSpeed);
            resources.ApplyResources(this.pnlBtn, "pnlBtn");
            this.pnlBtn.Name = "pnlBtn";
            // 
            // lblLiteSpeed
            // 
            this.lblLiteSpeed.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.lblLiteSpeed.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(238)))), ((int)(((byte)(235)))));
            resources.ApplyResources(this.lblLiteSpeed, "lblLiteSpeed");
            this.lblLiteSpeed.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblLiteSpeed.Name = "lblLiteSpeed";
            this.lblLiteSpeed.Tag = "localizable";
            // 
            // pictureBox2
            // 
            resources.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.TabStop = false;
            // 
            // cbxLiteSpeed
            // 
            resources.ApplyResources(this.cbxLiteSpeed, "cbxLiteSpeed");
            this.cbxLiteSpeed.Name = "cbxLiteSpeed";
            this.cbxLiteSpeed.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8F);
            this.cbxLiteSpeed.Properties.Appearance.Options.UseFont = true;
            this.cbxLiteSpeed.Properties.Caption = resources.GetString("cbxLiteSpeed.Properties.Caption");
            // 
            // pnlLeftFill
            // 
            this.pnlLeftFill.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pnlLeftFill.Appearance.Options.UseBackColor = true;
            this.pnlLeftFill.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlLeftFill.Controls.Add(this.listView);
            this.pnlLeftFill.Controls.Add(this.lblSelectPage);
            resources.ApplyResources(this.pnlLeftFill, "pnlLeftFill");
            this.pnlLeftFill.Name = "pnlLeftFill";
            // 
            // listView
            // 
            this.listView.Appearance.Font = new System.Drawing.Font("Tahoma", 8F);
            this.listView.Appearance.Options.UseFont = true;
            this.listView.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            resources.ApplyResources(this.listView, "listView");
            this.listView.ImageList = this.il;
            this.listView.ItemHeight = 18;
            this.listView.Name = "listView";
            this.listView.SelectedIndexChanged += new System.EventHandler(this.listView_SelectedIndexChanged);
            // 
            // il
            // 
            this.il.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("il.ImageStream")));
            this.il.TransparentColor = System.Drawing.Color.Transparent;
            this.il.Images.SetKeyName(0, "");
            // 
            // lblSelectPage
            // 
            this.lblSelectPage.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.lblSelectPage.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(238)))), ((int)(((byte)(235)))));
            resources.ApplyResources(this.lblSelectPage, "lblSelectPage");
            this.lblSelectPage.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblSelectPage.Name = "lblSelectPage";
            // 
            // button2
            // 
            this.button2.Appearance.Font = new System.Drawing.Font("Tahoma", 8F);
            this.button2.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.button2, "button2");
            this.button2.Name = "button2";
            this.button2.UseVisualStyleBackColor = true;
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.pnlBk);
            this.Name = "CoreDialogOptionEditUI";
            this.Controls.SetChildIndex(this.panelBottom, 0);
            this.Controls.SetChildIndex(this.pnlBk, 0);
            ((System.ComponentModel.ISupportInitialize)(this.panelBottom)).EndInit();
            this.panelBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlBk)).EndInit();
            this.pnlBk.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlRight)).EndInit();
            this.pnlRight.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pages)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlTop)).EndInit();
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlLeft)).EndInit();
            this.pnlLeft.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlBtn)).EndInit();
            this.pnlBtn.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxLiteSpeed.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlLeftFill)).EndInit();
            this.pnlLeftFill.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.listView)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private UI.Components.Alias.Panel pnlBk;
        private UI.Components.Alias.Panel pnlLeft;
        private System.Windows.Forms.Splitter spLeft;
        private UI.Components.Alias.Panel pnlTop;
        protected UI.Components.Alias.Panel pnlLeftFill;
        protected UI.Components.Alias.Panel pnlBtn;
        private System.Windows.Forms.PictureBox pictureBox2;
        protected ImageListBoxControl listView;
        protected UI.Components.Alias.CheckBox cbxLiteSpeed;
        private UI.Components.Primitive.AdvancedLabel lblSelectPage;
        private UI.Components.Primitive.AdvancedLabel lblLiteSpeed;
        private UI.Components.Alias.Button button2;
        private System.Windows.Forms.ImageList il;
        protected XtraTabControl pages;
        private System.Windows.Forms.ImageList ilToolBar;
        private Components.Primitive.LabeledLine lnLeft;
        private Components.Primitive.LabeledLine lnUp;
        protected Components.ConnectionInfo connectionInfo;
        protected UI.Components.Alias.Panel pnlRight;
        private System.Windows.Forms.ToolBar toolBar;
        private System.Windows.Forms.ToolBarButton tbbtnRefresh;
        private System.Windows.Forms.ToolBarButton tbbtnHelp;        

    }
}
