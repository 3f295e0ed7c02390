namespace ExamJet.Windows.UI.Components.TestManager {

    partial class MultipleAnswers {

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MultipleAnswers));
            this.textAdvanced = new DevExpress.XtraRichEdit.RichEditControl();
            this.images16 = new DevExpress.Utils.ImageCollection();
            this.panelAddDelete = new DevExpress.XtraEditors.PanelControl();
            this.buttonDelete = new DevExpress.XtraEditors.SimpleButton();
            this.buttonAdd = new DevExpress.XtraEditors.SimpleButton();
            this.panelUpDown = new DevExpress.XtraEditors.PanelControl();
            this.buttonDown = new DevExpress.XtraEditors.SimpleButton();
            this.buttonUp = new DevExpress.XtraEditors.SimpleButton();
            this.images24 = new DevExpress.Utils.ImageCollection();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.checkCorrect = new DevExpress.XtraEditors.CheckEdit();
            this.panelAdvancedText = new DevExpress.XtraEditors.PanelControl();
            this.panelTextAddDeleteDelimiter = new DevExpress.XtraEditors.PanelControl();
            this.panelAddDeleteUpDownDelimiter = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.images16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelAddDelete)).BeginInit();
            this.panelAddDelete.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelUpDown)).BeginInit();
            this.panelUpDown.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.images24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkCorrect.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelAdvancedText)).BeginInit();
            this.panelAdvancedText.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelTextAddDeleteDelimiter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelAddDeleteUpDownDelimiter)).BeginInit();
            this.SuspendLayout();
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
            this.textAdvanced.Size = new System.Drawing.Size(670, 32);
            this.textAdvanced.TabIndex = 0;
            this.textAdvanced.TextChanged += new System.EventHandler(this.textAdvanced_TextChanged);
            this.textAdvanced.Enter += new System.EventHandler(this.textAdvanced_Enter);
            this.textAdvanced.Leave += new System.EventHandler(this.textAdvanced_Leave);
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
            this.panelAddDelete.Size = new System.Drawing.Size(63, 46);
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
            this.panelUpDown.Size = new System.Drawing.Size(65, 46);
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
            // images24
            // 
            this.images24.ImageSize = new System.Drawing.Size(24, 24);
            this.images24.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("images24.ImageStream")));
            this.images24.Images.SetKeyName(0, "checkbox_unchecked.png");
            this.images24.Images.SetKeyName(1, "checkbox.png");
            // 
            // panelControl1
            // 
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.checkCorrect);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelControl1.Location = new System.Drawing.Point(0, 2);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(39, 46);
            this.panelControl1.TabIndex = 0;
            // 
            // checkCorrect
            // 
            this.checkCorrect.Location = new System.Drawing.Point(5, 8);
            this.checkCorrect.Name = "checkCorrect";
            this.checkCorrect.Properties.Caption = "";
            this.checkCorrect.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.UserDefined;
            this.checkCorrect.Properties.ImageIndexChecked = 1;
            this.checkCorrect.Properties.ImageIndexUnchecked = 0;
            this.checkCorrect.Properties.Images = this.images24;
            this.checkCorrect.Size = new System.Drawing.Size(27, 28);
            this.checkCorrect.TabIndex = 0;
            this.checkCorrect.CheckedChanged += new System.EventHandler(this.checkCorrect_CheckedChanged);
            // 
            // panelAdvancedText
            // 
            this.panelAdvancedText.Controls.Add(this.textAdvanced);
            this.panelAdvancedText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelAdvancedText.Location = new System.Drawing.Point(39, 2);
            this.panelAdvancedText.Name = "panelAdvancedText";
            this.panelAdvancedText.Padding = new System.Windows.Forms.Padding(5);
            this.panelAdvancedText.Size = new System.Drawing.Size(684, 46);
            this.panelAdvancedText.TabIndex = 1;
            // 
            // panelTextAddDeleteDelimiter
            // 
            this.panelTextAddDeleteDelimiter.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelTextAddDeleteDelimiter.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelTextAddDeleteDelimiter.Location = new System.Drawing.Point(723, 2);
            this.panelTextAddDeleteDelimiter.Name = "panelTextAddDeleteDelimiter";
            this.panelTextAddDeleteDelimiter.Size = new System.Drawing.Size(4, 46);
            this.panelTextAddDeleteDelimiter.TabIndex = 2;
            // 
            // panelAddDeleteUpDownDelimiter
            // 
            this.panelAddDeleteUpDownDelimiter.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelAddDeleteUpDownDelimiter.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelAddDeleteUpDownDelimiter.Location = new System.Drawing.Point(790, 2);
            this.panelAddDeleteUpDownDelimiter.Name = "panelAddDeleteUpDownDelimiter";
            this.panelAddDeleteUpDownDelimiter.Size = new System.Drawing.Size(4, 46);
            this.panelAddDeleteUpDownDelimiter.TabIndex = 3;
            // 
            // MultipleAnswers
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelAdvancedText);
            this.Controls.Add(this.panelTextAddDeleteDelimiter);
            this.Controls.Add(this.panelAddDelete);
            this.Controls.Add(this.panelAddDeleteUpDownDelimiter);
            this.Controls.Add(this.panelUpDown);
            this.Controls.Add(this.panelControl1);
            this.Name = "MultipleAnswers";
            this.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.Size = new System.Drawing.Size(859, 50);
            ((System.ComponentModel.ISupportInitialize)(this.images16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelAddDelete)).EndInit();
            this.panelAddDelete.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelUpDown)).EndInit();
            this.panelUpDown.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.images24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkCorrect.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelAdvancedText)).EndInit();
            this.panelAdvancedText.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelTextAddDeleteDelimiter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelAddDeleteUpDownDelimiter)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraRichEdit.RichEditControl textAdvanced;
        private DevExpress.Utils.ImageCollection images16;
        private DevExpress.XtraEditors.PanelControl panelUpDown;
        private DevExpress.XtraEditors.SimpleButton buttonDown;
        private DevExpress.XtraEditors.SimpleButton buttonUp;
        private DevExpress.XtraEditors.PanelControl panelAddDelete;
        private DevExpress.XtraEditors.SimpleButton buttonDelete;
        private DevExpress.XtraEditors.SimpleButton buttonAdd;
        private DevExpress.Utils.ImageCollection images24;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.CheckEdit checkCorrect;
        private DevExpress.XtraEditors.PanelControl panelAdvancedText;
        private DevExpress.XtraEditors.PanelControl panelTextAddDeleteDelimiter;
        private DevExpress.XtraEditors.PanelControl panelAddDeleteUpDownDelimiter;
    }
}
