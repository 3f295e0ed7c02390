using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using System.Drawing;
using System;
namespace ExamJet.Windows.UI.Components.Tester
{
    partial class TesterMatchingDragAndDrop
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
            this.panelAnswer = new DevExpress.XtraEditors.PanelControl();
            this.panelMatch = new DevExpress.XtraEditors.PanelControl();
            this.panelAdvancedText = new DevExpress.XtraEditors.PanelControl();
            this.textAnswer = new DevExpress.XtraRichEdit.RichEditControl();
            this.panelMatchAnswer = new DevExpress.XtraEditors.PanelControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.labelLetter = new System.Windows.Forms.Label();
            this.textMatch = new DevExpress.XtraRichEdit.RichEditControl();
            ((System.ComponentModel.ISupportInitialize)(this.panelAnswer)).BeginInit();
            this.panelAnswer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelAdvancedText)).BeginInit();
            this.panelAdvancedText.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelMatchAnswer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelMatch)).BeginInit();
            this.panelMatch.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelAnswer
            // 
            this.panelAnswer.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelAnswer.Controls.Add(this.panelMatch);
            this.panelAnswer.Controls.Add(this.panelAdvancedText);
            this.panelAnswer.Controls.Add(this.panelMatchAnswer);
            this.panelAnswer.Controls.Add(this.panelControl1);
            this.panelAnswer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelAnswer.Location = new System.Drawing.Point(0, 0);
            this.panelAnswer.LookAndFeel.SkinName = "Office 2010 Black";
            this.panelAnswer.LookAndFeel.UseDefaultLookAndFeel = false;
            this.panelAnswer.Name = "panelAnswer";
            this.panelAnswer.Size = new System.Drawing.Size(1046, 76);
            this.panelAnswer.TabIndex = 4;
            // 
            // panelMatch
            // 
            this.panelMatch.AllowDrop = true;
            this.panelMatch.Controls.Add(this.textMatch);
            this.panelMatch.LookAndFeel.SkinName = "Office 2010 Blue";
            this.panelMatch.LookAndFeel.UseDefaultLookAndFeel = false;
            this.panelMatch.Location = new System.Drawing.Point(623, 3);
            this.panelMatch.Name = "panelMatch";
            this.panelMatch.Padding = new System.Windows.Forms.Padding(2);
            this.panelMatch.Size = new System.Drawing.Size(297, 55);
            this.panelMatch.TabIndex = 4;
            this.panelMatch.DragDrop += new System.Windows.Forms.DragEventHandler(this.panelMatch_DragDrop);
            this.panelMatch.DragEnter += new System.Windows.Forms.DragEventHandler(this.panelMatch_DragEnter);
            // 
            // panelAdvancedText
            // 
            this.panelAdvancedText.Controls.Add(this.textAnswer);
            this.panelAdvancedText.LookAndFeel.SkinName = "Office 2010 Black";
            this.panelAdvancedText.LookAndFeel.UseDefaultLookAndFeel = false;
            this.panelAdvancedText.Location = new System.Drawing.Point(43, 3);
            this.panelAdvancedText.Name = "panelAdvancedText";
            this.panelAdvancedText.Padding = new System.Windows.Forms.Padding(2);
            this.panelAdvancedText.Size = new System.Drawing.Size(297, 55);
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
            this.textAnswer.Location = new System.Drawing.Point(4, 4);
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
            this.textAnswer.Size = new System.Drawing.Size(289, 47);
            this.textAnswer.TabIndex = 0;
            this.textAnswer.Views.SimpleView.Padding = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.textAnswer.TextChanged += new System.EventHandler(this.textAnswer_TextChanged);
            // 
            // panelMatchAnswer
            // 
            this.panelMatchAnswer.AllowDrop = true;
            this.panelMatchAnswer.LookAndFeel.SkinName = "Office 2010 Black";
            this.panelMatchAnswer.LookAndFeel.UseDefaultLookAndFeel = false;
            this.panelMatchAnswer.Location = new System.Drawing.Point(346, 3);
            this.panelMatchAnswer.Name = "panelMatchAnswer";
            this.panelMatchAnswer.Padding = new System.Windows.Forms.Padding(2);
            this.panelMatchAnswer.Size = new System.Drawing.Size(271, 55);
            this.panelMatchAnswer.TabIndex = 3;
            this.panelMatchAnswer.DragDrop += new System.Windows.Forms.DragEventHandler(this.panelMatchAnswer_DragDrop);
            this.panelMatchAnswer.DragEnter += new System.Windows.Forms.DragEventHandler(this.panelMatchAnswer_DragEnter);
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.labelLetter);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelControl1.LookAndFeel.SkinName = "Office 2010 Black";
            this.panelControl1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(39, 76);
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
            // textMatch
            // 
            this.textMatch.AcceptsEscape = false;
            this.textMatch.AcceptsReturn = false;
            this.textMatch.AcceptsTab = false;
            this.textMatch.ActiveViewType = DevExpress.XtraRichEdit.RichEditViewType.Simple;
            this.textMatch.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.textMatch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textMatch.Location = new System.Drawing.Point(4, 4);
            this.textMatch.Name = "textMatch";
            this.textMatch.Options.AutoCorrect.DetectUrls = false;
            this.textMatch.Options.AutoCorrect.ReplaceTextAsYouType = false;
            this.textMatch.Options.Behavior.Copy = DevExpress.XtraRichEdit.DocumentCapability.Disabled;
            this.textMatch.Options.Behavior.CreateNew = DevExpress.XtraRichEdit.DocumentCapability.Disabled;
            this.textMatch.Options.Behavior.Cut = DevExpress.XtraRichEdit.DocumentCapability.Disabled;
            this.textMatch.Options.Behavior.Drag = DevExpress.XtraRichEdit.DocumentCapability.Disabled;
            this.textMatch.Options.Behavior.Drop = DevExpress.XtraRichEdit.DocumentCapability.Disabled;
            this.textMatch.Options.Behavior.Open = DevExpress.XtraRichEdit.DocumentCapability.Disabled;
            this.textMatch.Options.Behavior.Paste = DevExpress.XtraRichEdit.DocumentCapability.Disabled;
            this.textMatch.Options.Behavior.Printing = DevExpress.XtraRichEdit.DocumentCapability.Disabled;
            this.textMatch.Options.Behavior.Save = DevExpress.XtraRichEdit.DocumentCapability.Disabled;
            this.textMatch.Options.Behavior.SaveAs = DevExpress.XtraRichEdit.DocumentCapability.Disabled;
            this.textMatch.Options.Behavior.ShowPopupMenu = DevExpress.XtraRichEdit.DocumentCapability.Disabled;
            this.textMatch.Options.Behavior.Zooming = DevExpress.XtraRichEdit.DocumentCapability.Disabled;
            this.textMatch.Options.Bookmarks.Visibility = DevExpress.XtraRichEdit.RichEditBookmarkVisibility.Hidden;
            this.textMatch.Options.DocumentCapabilities.Bookmarks = DevExpress.XtraRichEdit.DocumentCapability.Disabled;
            this.textMatch.Options.DocumentCapabilities.Hyperlinks = DevExpress.XtraRichEdit.DocumentCapability.Disabled;
            this.textMatch.Options.DocumentCapabilities.Undo = DevExpress.XtraRichEdit.DocumentCapability.Disabled;
            this.textMatch.Options.HorizontalRuler.Visibility = DevExpress.XtraRichEdit.RichEditRulerVisibility.Hidden;
            this.textMatch.Options.HorizontalScrollbar.Visibility = DevExpress.XtraRichEdit.RichEditScrollbarVisibility.Hidden;
            this.textMatch.Options.Hyperlinks.ShowToolTip = false;
            this.textMatch.Options.VerticalRuler.Visibility = DevExpress.XtraRichEdit.RichEditRulerVisibility.Hidden;
            this.textMatch.Options.VerticalScrollbar.Visibility = DevExpress.XtraRichEdit.RichEditScrollbarVisibility.Hidden;
            this.textMatch.ReadOnly = true;
            this.textMatch.Size = new System.Drawing.Size(289, 47);
            this.textMatch.TabIndex = 0;
            this.textMatch.Views.SimpleView.Padding = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.textMatch.MouseDown += new System.Windows.Forms.MouseEventHandler(this.textMatch_MouseDown);
            this.textMatch.MouseMove += new System.Windows.Forms.MouseEventHandler(this.textMatch_MouseMove);
            // 
            // TesterMatchingDragAndDrop
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelAnswer);
            this.Name = "TesterMatchingDragAndDrop";
            this.Size = new System.Drawing.Size(1046, 76);
            ((System.ComponentModel.ISupportInitialize)(this.panelAnswer)).EndInit();
            this.panelAnswer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelAdvancedText)).EndInit();
            this.panelAdvancedText.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelMatchAnswer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelMatch)).EndInit();
            this.panelMatch.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panelAnswer;
        private DevExpress.XtraEditors.PanelControl panelAdvancedText;
        private DevExpress.XtraRichEdit.RichEditControl textAnswer;
        private DevExpress.XtraEditors.PanelControl panelMatchAnswer;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private System.Windows.Forms.Label labelLetter;
        private DevExpress.XtraEditors.PanelControl panelMatch;
        private DevExpress.XtraRichEdit.RichEditControl textMatch;
    }
}
