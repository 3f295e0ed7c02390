namespace ExamJet.Windows.UI.Components.TestManager {

    partial class Essay {

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.textAdvanced = new DevExpress.XtraRichEdit.RichEditControl();
            this.panelAdvancedText = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.panelAdvancedText)).BeginInit();
            this.panelAdvancedText.SuspendLayout();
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
            this.textAdvanced.Size = new System.Drawing.Size(845, 186);
            this.textAdvanced.TabIndex = 0;
            this.textAdvanced.Enter += new System.EventHandler(this.textAdvanced_Enter);
            // 
            // panelAdvancedText
            // 
            this.panelAdvancedText.Controls.Add(this.textAdvanced);
            this.panelAdvancedText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelAdvancedText.Location = new System.Drawing.Point(0, 2);
            this.panelAdvancedText.Name = "panelAdvancedText";
            this.panelAdvancedText.Padding = new System.Windows.Forms.Padding(5);
            this.panelAdvancedText.Size = new System.Drawing.Size(859, 200);
            this.panelAdvancedText.TabIndex = 0;
            // 
            // Essay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelAdvancedText);
            this.Name = "Essay";
            this.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.Size = new System.Drawing.Size(859, 204);
            ((System.ComponentModel.ISupportInitialize)(this.panelAdvancedText)).EndInit();
            this.panelAdvancedText.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private DevExpress.XtraRichEdit.RichEditControl textAdvanced;
        private DevExpress.XtraEditors.PanelControl panelAdvancedText;
    }
}
