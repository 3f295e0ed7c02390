namespace ExamJet.Windows.UI.Components.Tester
{
    partial class TesterEssay
    { /// <summary> 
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
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TesterEssay));
            this.images24 = new DevExpress.Utils.ImageCollection(this.components);
            this.panelAnswer = new DevExpress.XtraEditors.PanelControl();
            this.panelAdvancedText = new DevExpress.XtraEditors.PanelControl();
            this.textAdvanced = new DevExpress.XtraRichEdit.RichEditControl();
            ((System.ComponentModel.ISupportInitialize)(this.images24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelAnswer)).BeginInit();
            this.panelAnswer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelAdvancedText)).BeginInit();
            this.panelAdvancedText.SuspendLayout();
            this.SuspendLayout();
            // 
            // images24
            // 
            this.images24.ImageSize = new System.Drawing.Size(24, 24);
            this.images24.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("images24.ImageStream")));
            this.images24.Images.SetKeyName(0, "radio-button_off_32.png");
            this.images24.Images.SetKeyName(1, "radio-button_on_32.png");
            // 
            // panelAnswer
            // 
            this.panelAnswer.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelAnswer.Controls.Add(this.panelAdvancedText);
            this.panelAnswer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelAnswer.Location = new System.Drawing.Point(0, 0);
            this.panelAnswer.LookAndFeel.SkinName = "Office 2010 Black";
            this.panelAnswer.LookAndFeel.UseDefaultLookAndFeel = false;
            this.panelAnswer.Name = "panelAnswer";
            this.panelAnswer.Size = new System.Drawing.Size(792, 61);
            this.panelAnswer.TabIndex = 4;
            // 
            // panelAdvancedText
            // 
            this.panelAdvancedText.Controls.Add(this.textAdvanced);
            this.panelAdvancedText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelAdvancedText.Location = new System.Drawing.Point(0, 0);
            this.panelAdvancedText.LookAndFeel.SkinName = "Office 2010 Black";
            this.panelAdvancedText.LookAndFeel.UseDefaultLookAndFeel = false;
            this.panelAdvancedText.Name = "panelAdvancedText";
            this.panelAdvancedText.Size = new System.Drawing.Size(792, 61);
            this.panelAdvancedText.TabIndex = 2;
            // 
            // textAdvanced
            // 
            this.textAdvanced.ActiveViewType = DevExpress.XtraRichEdit.RichEditViewType.Simple;
            this.textAdvanced.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textAdvanced.Location = new System.Drawing.Point(2, 2);
            this.textAdvanced.Name = "textAdvanced";
            this.textAdvanced.Options.Behavior.Open = DevExpress.XtraRichEdit.DocumentCapability.Disabled;
            this.textAdvanced.Options.Behavior.Printing = DevExpress.XtraRichEdit.DocumentCapability.Disabled;
            this.textAdvanced.Options.Behavior.Save = DevExpress.XtraRichEdit.DocumentCapability.Disabled;
            this.textAdvanced.Options.Behavior.SaveAs = DevExpress.XtraRichEdit.DocumentCapability.Disabled;
            this.textAdvanced.Options.Behavior.Zooming = DevExpress.XtraRichEdit.DocumentCapability.Disabled;
            this.textAdvanced.Size = new System.Drawing.Size(788, 57);
            this.textAdvanced.TabIndex = 1;
            // 
            // TesterEssay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelAnswer);
            this.Name = "TesterEssay";
            this.Size = new System.Drawing.Size(792, 61);
            ((System.ComponentModel.ISupportInitialize)(this.images24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelAnswer)).EndInit();
            this.panelAnswer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelAdvancedText)).EndInit();
            this.panelAdvancedText.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.Utils.ImageCollection images24;
        private DevExpress.XtraEditors.PanelControl panelAnswer;
        private DevExpress.XtraEditors.PanelControl panelAdvancedText;
        private DevExpress.XtraRichEdit.RichEditControl textAdvanced;
    }
}
