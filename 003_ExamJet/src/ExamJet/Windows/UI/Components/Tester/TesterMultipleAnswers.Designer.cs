namespace ExamJet.Windows.UI.Components.Tester
{
    partial class TesterMultipleAnswers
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TesterMultipleAnswers));
            this.panelAnswer = new DevExpress.XtraEditors.PanelControl();
            this.panelAdvancedText = new DevExpress.XtraEditors.PanelControl();
            this.textAnswer = new DevExpress.XtraRichEdit.RichEditControl();
            this.panelControl5 = new DevExpress.XtraEditors.PanelControl();
            this.checkCorrect = new DevExpress.XtraEditors.CheckEdit();
            this.images24 = new DevExpress.Utils.ImageCollection(this.components);
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.labelLetter = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.panelAnswer)).BeginInit();
            this.panelAnswer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelAdvancedText)).BeginInit();
            this.panelAdvancedText.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl5)).BeginInit();
            this.panelControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkCorrect.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.images24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelAnswer
            // 
            this.panelAnswer.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelAnswer.Controls.Add(this.panelAdvancedText);
            this.panelAnswer.Controls.Add(this.panelControl5);
            this.panelAnswer.Controls.Add(this.panelControl1);
            this.panelAnswer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelAnswer.Location = new System.Drawing.Point(0, 0);
            this.panelAnswer.LookAndFeel.SkinName = "Office 2010 Black";
            this.panelAnswer.LookAndFeel.UseDefaultLookAndFeel = false;
            this.panelAnswer.Name = "panelAnswer";
            this.panelAnswer.Size = new System.Drawing.Size(792, 55);
            this.panelAnswer.TabIndex = 4;
            // 
            // panelAdvancedText
            // 
            this.panelAdvancedText.Controls.Add(this.textAnswer);
            this.panelAdvancedText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelAdvancedText.Location = new System.Drawing.Point(78, 0);
            this.panelAdvancedText.LookAndFeel.SkinName = "Office 2010 Black";
            this.panelAdvancedText.LookAndFeel.UseDefaultLookAndFeel = false;
            this.panelAdvancedText.Name = "panelAdvancedText";
            this.panelAdvancedText.Size = new System.Drawing.Size(714, 55);
            this.panelAdvancedText.TabIndex = 2;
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
            this.textAnswer.Size = new System.Drawing.Size(710, 51);
            this.textAnswer.TabIndex = 0;
            this.textAnswer.Views.SimpleView.Padding = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.textAnswer.TextChanged += new System.EventHandler(this.textAnswer_TextChanged);
            // 
            // panelControl5
            // 
            this.panelControl5.Controls.Add(this.checkCorrect);
            this.panelControl5.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelControl5.Location = new System.Drawing.Point(39, 0);
            this.panelControl5.LookAndFeel.SkinName = "Office 2010 Black";
            this.panelControl5.LookAndFeel.UseDefaultLookAndFeel = false;
            this.panelControl5.Name = "panelControl5";
            this.panelControl5.Size = new System.Drawing.Size(39, 55);
            this.panelControl5.TabIndex = 3;
            // 
            // checkCorrect
            // 
            this.checkCorrect.Location = new System.Drawing.Point(5, 11);
            this.checkCorrect.Name = "checkCorrect";
            this.checkCorrect.Properties.Caption = "";
            this.checkCorrect.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.checkCorrect.Properties.ImageIndexChecked = 1;
            this.checkCorrect.Properties.ImageIndexUnchecked = 0;
            this.checkCorrect.Properties.Images = this.images24;
            this.checkCorrect.Size = new System.Drawing.Size(27, 28);
            this.checkCorrect.TabIndex = 1;
            this.checkCorrect.CheckedChanged += new System.EventHandler(this.checkCorrect_CheckedChanged);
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
            this.panelControl1.Controls.Add(this.labelLetter);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.LookAndFeel.SkinName = "Office 2010 Black";
            this.panelControl1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(39, 55);
            this.panelControl1.TabIndex = 3;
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
            // TesterMultipleAnswers
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelAnswer);
            this.Name = "TesterMultipleAnswers";
            this.Size = new System.Drawing.Size(792, 55);
            ((System.ComponentModel.ISupportInitialize)(this.panelAnswer)).EndInit();
            this.panelAnswer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelAdvancedText)).EndInit();
            this.panelAdvancedText.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl5)).EndInit();
            this.panelControl5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkCorrect.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.images24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panelAnswer;
        private DevExpress.XtraEditors.PanelControl panelAdvancedText;
        private DevExpress.XtraRichEdit.RichEditControl textAnswer;
        private DevExpress.XtraEditors.PanelControl panelControl5;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private System.Windows.Forms.Label labelLetter;
        private DevExpress.XtraEditors.CheckEdit checkCorrect;
        private DevExpress.Utils.ImageCollection images24;



    }
}
