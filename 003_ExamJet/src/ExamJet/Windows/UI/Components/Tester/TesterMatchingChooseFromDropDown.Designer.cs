namespace ExamJet.Windows.UI.Components.Tester
{
    partial class TesterMatchingChooseFromDropDown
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
            this.panelAnswer = new DevExpress.XtraEditors.PanelControl();
            this.panelMatch = new DevExpress.XtraEditors.PanelControl();
            this.panelAnswerText = new DevExpress.XtraEditors.PanelControl();
            this.textAnswer = new DevExpress.XtraRichEdit.RichEditControl();
            this.panelNumber = new DevExpress.XtraEditors.PanelControl();
            this.labelLetter = new System.Windows.Forms.Label();
            this.comboMatch = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.panelAnswer)).BeginInit();
            this.panelAnswer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelMatch)).BeginInit();
            this.panelMatch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelAnswerText)).BeginInit();
            this.panelAnswerText.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelNumber)).BeginInit();
            this.panelNumber.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelAnswer
            // 
            this.panelAnswer.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelAnswer.Controls.Add(this.panelMatch);
            this.panelAnswer.Controls.Add(this.panelAnswerText);
            this.panelAnswer.Controls.Add(this.panelNumber);
            this.panelAnswer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelAnswer.Location = new System.Drawing.Point(0, 0);
            this.panelAnswer.LookAndFeel.SkinName = "Office 2010 Black";
            this.panelAnswer.LookAndFeel.UseDefaultLookAndFeel = false;
            this.panelAnswer.Name = "panelAnswer";
            this.panelAnswer.Size = new System.Drawing.Size(748, 55);
            this.panelAnswer.TabIndex = 4;
            // 
            // panelMatch
            // 
            this.panelMatch.Controls.Add(this.comboMatch);
            this.panelMatch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMatch.Location = new System.Drawing.Point(396, 0);
            this.panelMatch.LookAndFeel.SkinName = "Office 2010 Blue";
            this.panelMatch.LookAndFeel.UseDefaultLookAndFeel = false;
            this.panelMatch.Name = "panelMatch";
            this.panelMatch.Size = new System.Drawing.Size(352, 55);
            this.panelMatch.TabIndex = 2;
            // 
            // panelAnswerText
            // 
            this.panelAnswerText.Controls.Add(this.textAnswer);
            this.panelAnswerText.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelAnswerText.Location = new System.Drawing.Point(39, 0);
            this.panelAnswerText.LookAndFeel.SkinName = "Office 2010 Black";
            this.panelAnswerText.LookAndFeel.UseDefaultLookAndFeel = false;
            this.panelAnswerText.Name = "panelAnswerText";
            this.panelAnswerText.Size = new System.Drawing.Size(357, 55);
            this.panelAnswerText.TabIndex = 3;
            // 
            // textAnswer
            // 
            this.textAnswer.AcceptsEscape = false;
            this.textAnswer.AcceptsReturn = false;
            this.textAnswer.AcceptsTab = false;
            this.textAnswer.ActiveViewType = DevExpress.XtraRichEdit.RichEditViewType.Simple;
            this.textAnswer.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.textAnswer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textAnswer.Enabled = false;
            this.textAnswer.Location = new System.Drawing.Point(2, 2);
            this.textAnswer.Name = "textAnswer";
            this.textAnswer.Options.AutoCorrect.DetectUrls = false;
            this.textAnswer.Options.AutoCorrect.ReplaceTextAsYouType = false;
            this.textAnswer.Options.Behavior.Copy = DevExpress.XtraRichEdit.DocumentCapability.Disabled;
            this.textAnswer.Options.Behavior.CreateNew = DevExpress.XtraRichEdit.DocumentCapability.Disabled;
            this.textAnswer.Options.Behavior.Cut = DevExpress.XtraRichEdit.DocumentCapability.Disabled;
            this.textAnswer.Options.Behavior.Drag = DevExpress.XtraRichEdit.DocumentCapability.Disabled;
            this.textAnswer.Options.Behavior.Drop = DevExpress.XtraRichEdit.DocumentCapability.Disabled;
            this.textAnswer.Options.Behavior.Open = DevExpress.XtraRichEdit.DocumentCapability.Disabled;
            this.textAnswer.Options.Behavior.Paste = DevExpress.XtraRichEdit.DocumentCapability.Disabled;
            this.textAnswer.Options.Behavior.Printing = DevExpress.XtraRichEdit.DocumentCapability.Disabled;
            this.textAnswer.Options.Behavior.Save = DevExpress.XtraRichEdit.DocumentCapability.Disabled;
            this.textAnswer.Options.Behavior.SaveAs = DevExpress.XtraRichEdit.DocumentCapability.Disabled;
            this.textAnswer.Options.Behavior.ShowPopupMenu = DevExpress.XtraRichEdit.DocumentCapability.Disabled;
            this.textAnswer.Options.Behavior.Zooming = DevExpress.XtraRichEdit.DocumentCapability.Disabled;
            this.textAnswer.Options.Bookmarks.Visibility = DevExpress.XtraRichEdit.RichEditBookmarkVisibility.Hidden;
            this.textAnswer.Options.DocumentCapabilities.Bookmarks = DevExpress.XtraRichEdit.DocumentCapability.Disabled;
            this.textAnswer.Options.DocumentCapabilities.Hyperlinks = DevExpress.XtraRichEdit.DocumentCapability.Disabled;
            this.textAnswer.Options.DocumentCapabilities.Undo = DevExpress.XtraRichEdit.DocumentCapability.Disabled;
            this.textAnswer.Options.HorizontalRuler.Visibility = DevExpress.XtraRichEdit.RichEditRulerVisibility.Hidden;
            this.textAnswer.Options.HorizontalScrollbar.Visibility = DevExpress.XtraRichEdit.RichEditScrollbarVisibility.Hidden;
            this.textAnswer.Options.Hyperlinks.ShowToolTip = false;
            this.textAnswer.Options.VerticalRuler.Visibility = DevExpress.XtraRichEdit.RichEditRulerVisibility.Hidden;
            this.textAnswer.Options.VerticalScrollbar.Visibility = DevExpress.XtraRichEdit.RichEditScrollbarVisibility.Hidden;
            this.textAnswer.ReadOnly = true;
            this.textAnswer.Size = new System.Drawing.Size(353, 51);
            this.textAnswer.TabIndex = 1;
            this.textAnswer.Views.SimpleView.Padding = new System.Windows.Forms.Padding(3);
            this.textAnswer.TextChanged += new System.EventHandler(this.textAnswer_TextChanged);
            // 
            // panelNumber
            // 
            this.panelNumber.Controls.Add(this.labelLetter);
            this.panelNumber.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelNumber.Location = new System.Drawing.Point(0, 0);
            this.panelNumber.LookAndFeel.SkinName = "Office 2010 Black";
            this.panelNumber.LookAndFeel.UseDefaultLookAndFeel = false;
            this.panelNumber.Name = "panelNumber";
            this.panelNumber.Size = new System.Drawing.Size(39, 55);
            this.panelNumber.TabIndex = 3;
            // 
            // labelLetter
            // 
            this.labelLetter.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelLetter.Location = new System.Drawing.Point(3, 11);
            this.labelLetter.Name = "labelLetter";
            this.labelLetter.Size = new System.Drawing.Size(33, 23);
            this.labelLetter.TabIndex = 0;
            this.labelLetter.Text = "A";
            this.labelLetter.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // comboMatch
            // 
            this.comboMatch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboMatch.DisplayMember = "MatchText";
            this.comboMatch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboMatch.FormattingEnabled = true;
            this.comboMatch.Location = new System.Drawing.Point(16, 13);
            this.comboMatch.Name = "comboMatch";
            this.comboMatch.Size = new System.Drawing.Size(320, 21);
            this.comboMatch.TabIndex = 3;
            this.comboMatch.ValueMember = "Id";
            this.comboMatch.SelectedIndexChanged += new System.EventHandler(this.comboMatch_SelectedIndexChanged);
            // 
            // TesterMatchingChooseFromDropDown
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelAnswer);
            this.Name = "TesterMatchingChooseFromDropDown";
            this.Size = new System.Drawing.Size(748, 55);
            this.Resize += new System.EventHandler(this.TesterMatchingChooseFromDropDown_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.panelAnswer)).EndInit();
            this.panelAnswer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelMatch)).EndInit();
            this.panelMatch.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelAnswerText)).EndInit();
            this.panelAnswerText.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelNumber)).EndInit();
            this.panelNumber.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panelAnswer;
        private DevExpress.XtraEditors.PanelControl panelMatch;
        private DevExpress.XtraEditors.PanelControl panelAnswerText;
        private DevExpress.XtraEditors.PanelControl panelNumber;
        private System.Windows.Forms.Label labelLetter;
        private DevExpress.XtraRichEdit.RichEditControl textAnswer;
        private System.Windows.Forms.ComboBox comboMatch;
    }
}
