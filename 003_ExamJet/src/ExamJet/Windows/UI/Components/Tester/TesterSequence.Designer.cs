using ExamJet.Domain.ExamJet.Quiz;

namespace ExamJet.Windows.UI.Components.Tester
{
    partial class TesterSequence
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TesterSequence));
            this.panelAnswer = new DevExpress.XtraEditors.PanelControl();
            this.panelAdvancedText = new DevExpress.XtraEditors.PanelControl();
            this.textAnswer = new DevExpress.XtraRichEdit.RichEditControl();
            this.panelControl5 = new DevExpress.XtraEditors.PanelControl();
            this.buttonDown = new DevExpress.XtraEditors.SimpleButton();
            this.images16 = new DevExpress.Utils.ImageCollection(this.components);
            this.buttonUp = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.labelOrderNo = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.panelAnswer)).BeginInit();
            this.panelAnswer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelAdvancedText)).BeginInit();
            this.panelAdvancedText.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl5)).BeginInit();
            this.panelControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.images16)).BeginInit();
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
            this.panelAdvancedText.Location = new System.Drawing.Point(114, 0);
            this.panelAdvancedText.LookAndFeel.SkinName = "Office 2010 Black";
            this.panelAdvancedText.LookAndFeel.UseDefaultLookAndFeel = false;
            this.panelAdvancedText.Name = "panelAdvancedText";
            this.panelAdvancedText.Size = new System.Drawing.Size(678, 55);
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
            this.textAnswer.Size = new System.Drawing.Size(674, 51);
            this.textAnswer.TabIndex = 0;
            this.textAnswer.Views.SimpleView.Padding = new System.Windows.Forms.Padding(3);
            this.textAnswer.TextChanged += new System.EventHandler(this.textAnswer_TextChanged);
            // 
            // panelControl5
            // 
            this.panelControl5.Controls.Add(this.buttonDown);
            this.panelControl5.Controls.Add(this.buttonUp);
            this.panelControl5.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelControl5.Location = new System.Drawing.Point(39, 0);
            this.panelControl5.LookAndFeel.SkinName = "Office 2010 Black";
            this.panelControl5.LookAndFeel.UseDefaultLookAndFeel = false;
            this.panelControl5.Name = "panelControl5";
            this.panelControl5.Size = new System.Drawing.Size(75, 55);
            this.panelControl5.TabIndex = 3;
            // 
            // buttonDown
            // 
            this.buttonDown.AllowFocus = false;
            this.buttonDown.ImageIndex = 0;
            this.buttonDown.ImageList = this.images16;
            this.buttonDown.Location = new System.Drawing.Point(11, 11);
            this.buttonDown.LookAndFeel.SkinName = "Office 2010 Black";
            this.buttonDown.LookAndFeel.UseDefaultLookAndFeel = false;
            this.buttonDown.Name = "buttonDown";
            this.buttonDown.Size = new System.Drawing.Size(24, 23);
            this.buttonDown.TabIndex = 2;
            this.buttonDown.Click += new System.EventHandler(this.buttonDown_Click);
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
            // buttonUp
            // 
            this.buttonUp.AllowFocus = false;
            this.buttonUp.ImageIndex = 1;
            this.buttonUp.ImageList = this.images16;
            this.buttonUp.Location = new System.Drawing.Point(41, 11);
            this.buttonUp.LookAndFeel.SkinName = "Office 2010 Black";
            this.buttonUp.LookAndFeel.UseDefaultLookAndFeel = false;
            this.buttonUp.Name = "buttonUp";
            this.buttonUp.Size = new System.Drawing.Size(24, 23);
            this.buttonUp.TabIndex = 3;
            this.buttonUp.Click += new System.EventHandler(this.buttonUp_Click);
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.labelOrderNo);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.LookAndFeel.SkinName = "Office 2010 Black";
            this.panelControl1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(39, 55);
            this.panelControl1.TabIndex = 3;
            // 
            // labelOrderNo
            // 
            this.labelOrderNo.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelOrderNo.Location = new System.Drawing.Point(3, 11);
            this.labelOrderNo.Name = "labelOrderNo";
            this.labelOrderNo.Size = new System.Drawing.Size(33, 23);
            this.labelOrderNo.TabIndex = 0;
            this.labelOrderNo.Text = "A";
            this.labelOrderNo.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // TesterSequence
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelAnswer);
            this.Name = "TesterSequence";
            this.Size = new System.Drawing.Size(792, 55);
            ((System.ComponentModel.ISupportInitialize)(this.panelAnswer)).EndInit();
            this.panelAnswer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelAdvancedText)).EndInit();
            this.panelAdvancedText.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl5)).EndInit();
            this.panelControl5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.images16)).EndInit();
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
        private System.Windows.Forms.Label labelOrderNo;
        private DevExpress.XtraEditors.SimpleButton buttonDown;
        private DevExpress.XtraEditors.SimpleButton buttonUp;
        private DevExpress.Utils.ImageCollection images16;
    }
}
