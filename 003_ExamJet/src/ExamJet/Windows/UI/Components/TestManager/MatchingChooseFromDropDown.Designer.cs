namespace ExamJet.Windows.UI.Components.TestManager
{
    partial class MatchingChooseFromDropDown
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MatchingChooseFromDropDown));
            this.images16 = new DevExpress.Utils.ImageCollection(this.components);
            this.panelAddDelete = new DevExpress.XtraEditors.PanelControl();
            this.buttonDelete = new DevExpress.XtraEditors.SimpleButton();
            this.buttonAdd = new DevExpress.XtraEditors.SimpleButton();
            this.panelUpDown = new DevExpress.XtraEditors.PanelControl();
            this.buttonDown = new DevExpress.XtraEditors.SimpleButton();
            this.buttonUp = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.panelAnswerText = new DevExpress.XtraEditors.PanelControl();
            this.textAdvanced = new DevExpress.XtraRichEdit.RichEditControl();
            this.panelAnswerMatch = new DevExpress.XtraEditors.PanelControl();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.textMatch = new DevExpress.XtraEditors.TextEdit();
            this.panelAddDeleteUpDownDelimiter = new DevExpress.XtraEditors.PanelControl();
            this.panelTextAddDeleteDelimiter = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.images16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelAddDelete)).BeginInit();
            this.panelAddDelete.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelUpDown)).BeginInit();
            this.panelUpDown.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelAnswerText)).BeginInit();
            this.panelAnswerText.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelAnswerMatch)).BeginInit();
            this.panelAnswerMatch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textMatch.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelAddDeleteUpDownDelimiter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelTextAddDeleteDelimiter)).BeginInit();
            this.SuspendLayout();
            // 
            // images16
            // 
            this.images16.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("images16.ImageStream")));
            this.images16.Images.SetKeyName(0, "arrow_down_blue.png");
            this.images16.Images.SetKeyName(1, "arrow_up_blue.png");
            this.images16.Images.SetKeyName(2, "text_rich_marked.png");
            this.images16.Images.SetKeyName(3, "add.png");
            this.images16.Images.SetKeyName(4, "delete.png");
            // 
            // panelAddDelete
            // 
            this.panelAddDelete.Controls.Add(this.buttonDelete);
            this.panelAddDelete.Controls.Add(this.buttonAdd);
            this.panelAddDelete.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelAddDelete.Location = new System.Drawing.Point(727, 2);
            this.panelAddDelete.Name = "panelAddDelete";
            this.panelAddDelete.Size = new System.Drawing.Size(63, 66);
            this.panelAddDelete.TabIndex = 9;
            // 
            // buttonDelete
            // 
            this.buttonDelete.AllowFocus = false;
            this.buttonDelete.ImageIndex = 4;
            this.buttonDelete.ImageList = this.images16;
            this.buttonDelete.Location = new System.Drawing.Point(35, 11);
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Size = new System.Drawing.Size(24, 23);
            this.buttonDelete.TabIndex = 1;
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            // 
            // buttonAdd
            // 
            this.buttonAdd.AllowFocus = false;
            this.buttonAdd.ImageIndex = 3;
            this.buttonAdd.ImageList = this.images16;
            this.buttonAdd.Location = new System.Drawing.Point(5, 11);
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Size = new System.Drawing.Size(24, 23);
            this.buttonAdd.TabIndex = 0;
            this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
            // 
            // panelUpDown
            // 
            this.panelUpDown.Controls.Add(this.buttonDown);
            this.panelUpDown.Controls.Add(this.buttonUp);
            this.panelUpDown.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelUpDown.Location = new System.Drawing.Point(794, 2);
            this.panelUpDown.Name = "panelUpDown";
            this.panelUpDown.Size = new System.Drawing.Size(65, 66);
            this.panelUpDown.TabIndex = 10;
            // 
            // buttonDown
            // 
            this.buttonDown.AllowFocus = false;
            this.buttonDown.ImageIndex = 0;
            this.buttonDown.ImageList = this.images16;
            this.buttonDown.Location = new System.Drawing.Point(5, 11);
            this.buttonDown.Name = "buttonDown";
            this.buttonDown.Size = new System.Drawing.Size(24, 23);
            this.buttonDown.TabIndex = 0;
            this.buttonDown.Click += new System.EventHandler(this.buttonDown_Click);
            // 
            // buttonUp
            // 
            this.buttonUp.AllowFocus = false;
            this.buttonUp.ImageIndex = 1;
            this.buttonUp.ImageList = this.images16;
            this.buttonUp.Location = new System.Drawing.Point(35, 11);
            this.buttonUp.Name = "buttonUp";
            this.buttonUp.Size = new System.Drawing.Size(24, 23);
            this.buttonUp.TabIndex = 1;
            this.buttonUp.Click += new System.EventHandler(this.buttonUp_Click);
            // 
            // panelControl1
            // 
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelControl1.Location = new System.Drawing.Point(0, 2);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(25, 66);
            this.panelControl1.TabIndex = 12;
            this.panelControl1.Visible = false;
            // 
            // panelAnswerText
            // 
            this.panelAnswerText.Controls.Add(this.textAdvanced);
            this.panelAnswerText.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelAnswerText.Location = new System.Drawing.Point(25, 2);
            this.panelAnswerText.Name = "panelAnswerText";
            this.panelAnswerText.Padding = new System.Windows.Forms.Padding(5);
            this.panelAnswerText.Size = new System.Drawing.Size(366, 66);
            this.panelAnswerText.TabIndex = 0;
            // 
            // textAdvanced
            // 
            this.textAdvanced.ActiveViewType = DevExpress.XtraRichEdit.RichEditViewType.Simple;
            this.textAdvanced.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textAdvanced.Location = new System.Drawing.Point(7, 7);
            this.textAdvanced.Name = "textAdvanced";
            this.textAdvanced.Options.Behavior.Open = DevExpress.XtraRichEdit.DocumentCapability.Disabled;
            this.textAdvanced.Options.Behavior.Printing = DevExpress.XtraRichEdit.DocumentCapability.Disabled;
            this.textAdvanced.Options.Behavior.Save = DevExpress.XtraRichEdit.DocumentCapability.Disabled;
            this.textAdvanced.Options.Behavior.SaveAs = DevExpress.XtraRichEdit.DocumentCapability.Disabled;
            this.textAdvanced.Options.Behavior.Zooming = DevExpress.XtraRichEdit.DocumentCapability.Disabled;
            this.textAdvanced.Options.Fields.UseCurrentCultureDateTimeFormat = false;
            this.textAdvanced.Options.MailMerge.KeepLastParagraph = false;
            this.textAdvanced.Size = new System.Drawing.Size(352, 52);
            this.textAdvanced.TabIndex = 0;
            this.textAdvanced.TextChanged += new System.EventHandler(this.textAdvanced_TextChanged);
            this.textAdvanced.Enter += new System.EventHandler(this.textAdvanced_Enter);
            this.textAdvanced.Leave += new System.EventHandler(this.textAdvanced_Leave);
            // 
            // panelAnswerMatch
            // 
            this.panelAnswerMatch.Controls.Add(this.panelControl2);
            this.panelAnswerMatch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelAnswerMatch.Location = new System.Drawing.Point(391, 2);
            this.panelAnswerMatch.Name = "panelAnswerMatch";
            this.panelAnswerMatch.Padding = new System.Windows.Forms.Padding(4, 9, 4, 9);
            this.panelAnswerMatch.Size = new System.Drawing.Size(332, 66);
            this.panelAnswerMatch.TabIndex = 1;
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.textMatch);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl2.Location = new System.Drawing.Point(6, 11);
            this.panelControl2.LookAndFeel.SkinName = "DevExpress Dark Style";
            this.panelControl2.LookAndFeel.UseDefaultLookAndFeel = false;
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(320, 24);
            this.panelControl2.TabIndex = 1;
            // 
            // textMatch
            // 
            this.textMatch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textMatch.Location = new System.Drawing.Point(2, 2);
            this.textMatch.Name = "textMatch";
            this.textMatch.Size = new System.Drawing.Size(316, 20);
            this.textMatch.TabIndex = 0;
            this.textMatch.TextChanged += new System.EventHandler(this.textMatch_TextChanged);
            this.textMatch.Enter += new System.EventHandler(this.textMatch_Enter);
            this.textMatch.Leave += new System.EventHandler(this.textMatch_Leave);
            // 
            // panelAddDeleteUpDownDelimiter
            // 
            this.panelAddDeleteUpDownDelimiter.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelAddDeleteUpDownDelimiter.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelAddDeleteUpDownDelimiter.Location = new System.Drawing.Point(790, 2);
            this.panelAddDeleteUpDownDelimiter.Name = "panelAddDeleteUpDownDelimiter";
            this.panelAddDeleteUpDownDelimiter.Size = new System.Drawing.Size(4, 66);
            this.panelAddDeleteUpDownDelimiter.TabIndex = 3;
            // 
            // panelTextAddDeleteDelimiter
            // 
            this.panelTextAddDeleteDelimiter.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelTextAddDeleteDelimiter.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelTextAddDeleteDelimiter.Location = new System.Drawing.Point(723, 2);
            this.panelTextAddDeleteDelimiter.Name = "panelTextAddDeleteDelimiter";
            this.panelTextAddDeleteDelimiter.Size = new System.Drawing.Size(4, 66);
            this.panelTextAddDeleteDelimiter.TabIndex = 2;
            // 
            // MatchingChooseFromDropDown
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelAnswerMatch);
            this.Controls.Add(this.panelAnswerText);
            this.Controls.Add(this.panelTextAddDeleteDelimiter);
            this.Controls.Add(this.panelAddDelete);
            this.Controls.Add(this.panelAddDeleteUpDownDelimiter);
            this.Controls.Add(this.panelUpDown);
            this.Controls.Add(this.panelControl1);
            this.Name = "MatchingChooseFromDropDown";
            this.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.Size = new System.Drawing.Size(859, 70);
            this.Resize += new System.EventHandler(this.Matching_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.images16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelAddDelete)).EndInit();
            this.panelAddDelete.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelUpDown)).EndInit();
            this.panelUpDown.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelAnswerText)).EndInit();
            this.panelAnswerText.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelAnswerMatch)).EndInit();
            this.panelAnswerMatch.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textMatch.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelAddDeleteUpDownDelimiter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelTextAddDeleteDelimiter)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.Utils.ImageCollection images16;
        private DevExpress.XtraEditors.PanelControl panelUpDown;
        private DevExpress.XtraEditors.SimpleButton buttonDown;
        private DevExpress.XtraEditors.SimpleButton buttonUp;
        private DevExpress.XtraEditors.PanelControl panelAddDelete;
        private DevExpress.XtraEditors.SimpleButton buttonDelete;
        private DevExpress.XtraEditors.SimpleButton buttonAdd;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.PanelControl panelAnswerText;
        private DevExpress.XtraEditors.PanelControl panelAddDeleteUpDownDelimiter;
        private DevExpress.XtraEditors.PanelControl panelTextAddDeleteDelimiter;
        private DevExpress.XtraEditors.PanelControl panelAnswerMatch;
        private DevExpress.XtraRichEdit.RichEditControl textAdvanced;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.TextEdit textMatch;
    }
}
