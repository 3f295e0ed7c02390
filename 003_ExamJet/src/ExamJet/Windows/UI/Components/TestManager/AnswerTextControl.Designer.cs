namespace ExamJet.Windows.UI.Components.TestManager
{
    partial class AnswerTextControl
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem2 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AnswerTextControl));
            DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem3 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip4 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem4 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem4 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip5 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem5 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem5 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip6 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem6 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem6 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip7 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem7 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem7 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip8 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem8 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem8 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip9 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem9 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem9 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip10 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem10 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem10 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip11 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem11 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem11 = new DevExpress.Utils.ToolTipItem();
            this.scrollableAnswers = new DevExpress.XtraEditors.XtraScrollableControl();
            this.barToolbar = new DevExpress.XtraBars.BarManager(this.components);
            this.barFormatting = new DevExpress.XtraRichEdit.UI.FontBar();
            this.changeFontNameItem1 = new DevExpress.XtraRichEdit.UI.ChangeFontNameItem();
            this.repositoryItemFontEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemFontEdit();
            this.changeFontSizeItem1 = new DevExpress.XtraRichEdit.UI.ChangeFontSizeItem();
            this.repositoryItemRichEditFontSizeEdit1 = new DevExpress.XtraRichEdit.Design.RepositoryItemRichEditFontSizeEdit();
            this.toggleFontBoldItem1 = new DevExpress.XtraRichEdit.UI.ToggleFontBoldItem();
            this.toggleFontItalicItem1 = new DevExpress.XtraRichEdit.UI.ToggleFontItalicItem();
            this.toggleFontUnderlineItem1 = new DevExpress.XtraRichEdit.UI.ToggleFontUnderlineItem();
            this.toggleFontStrikeoutItem1 = new DevExpress.XtraRichEdit.UI.ToggleFontStrikeoutItem();
            this.toggleFontSuperscriptItem1 = new DevExpress.XtraRichEdit.UI.ToggleFontSuperscriptItem();
            this.toggleFontSubscriptItem1 = new DevExpress.XtraRichEdit.UI.ToggleFontSubscriptItem();
            this.changeFontColorItem1 = new DevExpress.XtraRichEdit.UI.ChangeFontColorItem();
            this.changeFontBackColorItem1 = new DevExpress.XtraRichEdit.UI.ChangeFontBackColorItem();
            this.insertSymbolItem1 = new DevExpress.XtraRichEdit.UI.InsertSymbolItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.richEditBarControllerToolbar = new DevExpress.XtraRichEdit.UI.RichEditBarController(this.components);
            this.panelAnswers = new DevExpress.XtraEditors.PanelControl();
            this.panelNumericFooter = new DevExpress.XtraEditors.PanelControl();
            this.radioNumericAnswerAll = new DevExpress.XtraEditors.CheckEdit();
            this.radioNumericAnswerAny = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.barToolbar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemFontEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemRichEditFontSizeEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.richEditBarControllerToolbar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelAnswers)).BeginInit();
            this.panelAnswers.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelNumericFooter)).BeginInit();
            this.panelNumericFooter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radioNumericAnswerAll.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioNumericAnswerAny.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // scrollableAnswers
            // 
            this.scrollableAnswers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scrollableAnswers.Location = new System.Drawing.Point(3, 3);
            this.scrollableAnswers.Name = "scrollableAnswers";
            this.scrollableAnswers.Size = new System.Drawing.Size(969, 142);
            this.scrollableAnswers.TabIndex = 0;
            // 
            // barToolbar
            // 
            this.barToolbar.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.barFormatting});
            this.barToolbar.DockControls.Add(this.barDockControlTop);
            this.barToolbar.DockControls.Add(this.barDockControlBottom);
            this.barToolbar.DockControls.Add(this.barDockControlLeft);
            this.barToolbar.DockControls.Add(this.barDockControlRight);
            this.barToolbar.Form = this;
            this.barToolbar.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.changeFontNameItem1,
            this.changeFontSizeItem1,
            this.toggleFontBoldItem1,
            this.toggleFontItalicItem1,
            this.toggleFontUnderlineItem1,
            this.toggleFontStrikeoutItem1,
            this.toggleFontSuperscriptItem1,
            this.toggleFontSubscriptItem1,
            this.changeFontColorItem1,
            this.changeFontBackColorItem1,
            this.insertSymbolItem1});
            this.barToolbar.MaxItemId = 86;
            this.barToolbar.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemFontEdit1,
            this.repositoryItemRichEditFontSizeEdit1});
            // 
            // barFormatting
            // 
            this.barFormatting.DockCol = 0;
            this.barFormatting.DockRow = 0;
            this.barFormatting.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.barFormatting.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.changeFontNameItem1),
            new DevExpress.XtraBars.LinkPersistInfo(this.changeFontSizeItem1),
            new DevExpress.XtraBars.LinkPersistInfo(this.toggleFontBoldItem1),
            new DevExpress.XtraBars.LinkPersistInfo(this.toggleFontItalicItem1),
            new DevExpress.XtraBars.LinkPersistInfo(this.toggleFontUnderlineItem1),
            new DevExpress.XtraBars.LinkPersistInfo(this.toggleFontStrikeoutItem1),
            new DevExpress.XtraBars.LinkPersistInfo(this.toggleFontSuperscriptItem1),
            new DevExpress.XtraBars.LinkPersistInfo(this.toggleFontSubscriptItem1),
            new DevExpress.XtraBars.LinkPersistInfo(this.changeFontColorItem1, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.changeFontBackColorItem1),
            new DevExpress.XtraBars.LinkPersistInfo(this.insertSymbolItem1)});
            this.barFormatting.OptionsBar.AllowQuickCustomization = false;
            this.barFormatting.OptionsBar.DrawDragBorder = false;
            this.barFormatting.OptionsBar.RotateWhenVertical = false;
            // 
            // changeFontNameItem1
            // 
            this.changeFontNameItem1.Edit = this.repositoryItemFontEdit1;
            this.changeFontNameItem1.Enabled = false;
            this.changeFontNameItem1.Id = 10;
            this.changeFontNameItem1.Name = "changeFontNameItem1";
            toolTipItem1.Text = "Change the font face.";
            superToolTip1.Items.Add(toolTipTitleItem1);
            superToolTip1.Items.Add(toolTipItem1);
            this.changeFontNameItem1.SuperTip = superToolTip1;
            // 
            // repositoryItemFontEdit1
            // 
            this.repositoryItemFontEdit1.AutoHeight = false;
            this.repositoryItemFontEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemFontEdit1.Name = "repositoryItemFontEdit1";
            // 
            // changeFontSizeItem1
            // 
            this.changeFontSizeItem1.Edit = this.repositoryItemRichEditFontSizeEdit1;
            this.changeFontSizeItem1.Enabled = false;
            this.changeFontSizeItem1.Id = 11;
            this.changeFontSizeItem1.Name = "changeFontSizeItem1";
            toolTipItem2.Text = "Change the font size.";
            superToolTip2.Items.Add(toolTipTitleItem2);
            superToolTip2.Items.Add(toolTipItem2);
            this.changeFontSizeItem1.SuperTip = superToolTip2;
            // 
            // repositoryItemRichEditFontSizeEdit1
            // 
            this.repositoryItemRichEditFontSizeEdit1.AutoHeight = false;
            this.repositoryItemRichEditFontSizeEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemRichEditFontSizeEdit1.Control = null;
            this.repositoryItemRichEditFontSizeEdit1.Name = "repositoryItemRichEditFontSizeEdit1";
            // 
            // toggleFontBoldItem1
            // 
            this.toggleFontBoldItem1.Caption = "Bold";
            this.toggleFontBoldItem1.Enabled = false;
            this.toggleFontBoldItem1.Glyph = ((System.Drawing.Image)(resources.GetObject("toggleFontBoldItem1.Glyph")));
            this.toggleFontBoldItem1.Id = 12;
            this.toggleFontBoldItem1.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("toggleFontBoldItem1.LargeGlyph")));
            this.toggleFontBoldItem1.Name = "toggleFontBoldItem1";
            toolTipTitleItem3.Text = "Bold (Ctrl+B)";
            toolTipItem3.Text = "Make the selected text bold.";
            superToolTip3.Items.Add(toolTipTitleItem3);
            superToolTip3.Items.Add(toolTipItem3);
            this.toggleFontBoldItem1.SuperTip = superToolTip3;
            // 
            // toggleFontItalicItem1
            // 
            this.toggleFontItalicItem1.Caption = "Italic";
            this.toggleFontItalicItem1.Enabled = false;
            this.toggleFontItalicItem1.Glyph = ((System.Drawing.Image)(resources.GetObject("toggleFontItalicItem1.Glyph")));
            this.toggleFontItalicItem1.Id = 13;
            this.toggleFontItalicItem1.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("toggleFontItalicItem1.LargeGlyph")));
            this.toggleFontItalicItem1.Name = "toggleFontItalicItem1";
            toolTipTitleItem4.Text = "Italic (Ctrl+I)";
            toolTipItem4.Text = "Italicize the selected text.";
            superToolTip4.Items.Add(toolTipTitleItem4);
            superToolTip4.Items.Add(toolTipItem4);
            this.toggleFontItalicItem1.SuperTip = superToolTip4;
            // 
            // toggleFontUnderlineItem1
            // 
            this.toggleFontUnderlineItem1.Caption = "Underline";
            this.toggleFontUnderlineItem1.Enabled = false;
            this.toggleFontUnderlineItem1.Glyph = ((System.Drawing.Image)(resources.GetObject("toggleFontUnderlineItem1.Glyph")));
            this.toggleFontUnderlineItem1.Id = 14;
            this.toggleFontUnderlineItem1.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("toggleFontUnderlineItem1.LargeGlyph")));
            this.toggleFontUnderlineItem1.Name = "toggleFontUnderlineItem1";
            toolTipTitleItem5.Text = "Underline (Ctrl+U)";
            toolTipItem5.Text = "Underline the selected text.";
            superToolTip5.Items.Add(toolTipTitleItem5);
            superToolTip5.Items.Add(toolTipItem5);
            this.toggleFontUnderlineItem1.SuperTip = superToolTip5;
            // 
            // toggleFontStrikeoutItem1
            // 
            this.toggleFontStrikeoutItem1.Caption = "Strikethrough";
            this.toggleFontStrikeoutItem1.Enabled = false;
            this.toggleFontStrikeoutItem1.Glyph = ((System.Drawing.Image)(resources.GetObject("toggleFontStrikeoutItem1.Glyph")));
            this.toggleFontStrikeoutItem1.Id = 15;
            this.toggleFontStrikeoutItem1.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("toggleFontStrikeoutItem1.LargeGlyph")));
            this.toggleFontStrikeoutItem1.Name = "toggleFontStrikeoutItem1";
            toolTipTitleItem6.Text = "Strikethrough";
            toolTipItem6.Text = "Draw a line through the middle of the selected text.";
            superToolTip6.Items.Add(toolTipTitleItem6);
            superToolTip6.Items.Add(toolTipItem6);
            this.toggleFontStrikeoutItem1.SuperTip = superToolTip6;
            // 
            // toggleFontSuperscriptItem1
            // 
            this.toggleFontSuperscriptItem1.Caption = "Superscript";
            this.toggleFontSuperscriptItem1.Enabled = false;
            this.toggleFontSuperscriptItem1.Glyph = ((System.Drawing.Image)(resources.GetObject("toggleFontSuperscriptItem1.Glyph")));
            this.toggleFontSuperscriptItem1.Id = 16;
            this.toggleFontSuperscriptItem1.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("toggleFontSuperscriptItem1.LargeGlyph")));
            this.toggleFontSuperscriptItem1.Name = "toggleFontSuperscriptItem1";
            toolTipTitleItem7.Text = "Superscript (Ctrl+Shift++)";
            toolTipItem7.Text = "Create small letters above the line of text.";
            superToolTip7.Items.Add(toolTipTitleItem7);
            superToolTip7.Items.Add(toolTipItem7);
            this.toggleFontSuperscriptItem1.SuperTip = superToolTip7;
            // 
            // toggleFontSubscriptItem1
            // 
            this.toggleFontSubscriptItem1.Caption = "Subscript";
            this.toggleFontSubscriptItem1.Enabled = false;
            this.toggleFontSubscriptItem1.Glyph = ((System.Drawing.Image)(resources.GetObject("toggleFontSubscriptItem1.Glyph")));
            this.toggleFontSubscriptItem1.Id = 17;
            this.toggleFontSubscriptItem1.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("toggleFontSubscriptItem1.LargeGlyph")));
            this.toggleFontSubscriptItem1.Name = "toggleFontSubscriptItem1";
            toolTipTitleItem8.Text = "Subscript (Ctrl++)";
            toolTipItem8.Text = "Create small letters below the text baseline.";
            superToolTip8.Items.Add(toolTipTitleItem8);
            superToolTip8.Items.Add(toolTipItem8);
            this.toggleFontSubscriptItem1.SuperTip = superToolTip8;
            // 
            // changeFontColorItem1
            // 
            this.changeFontColorItem1.Caption = "Font Color";
            this.changeFontColorItem1.Enabled = false;
            this.changeFontColorItem1.Glyph = ((System.Drawing.Image)(resources.GetObject("changeFontColorItem1.Glyph")));
            this.changeFontColorItem1.Id = 18;
            this.changeFontColorItem1.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("changeFontColorItem1.LargeGlyph")));
            this.changeFontColorItem1.Name = "changeFontColorItem1";
            toolTipTitleItem9.Text = "Font Color";
            toolTipItem9.Text = "Change the font color.";
            superToolTip9.Items.Add(toolTipTitleItem9);
            superToolTip9.Items.Add(toolTipItem9);
            this.changeFontColorItem1.SuperTip = superToolTip9;
            // 
            // changeFontBackColorItem1
            // 
            this.changeFontBackColorItem1.Caption = "Text Highlight Color";
            this.changeFontBackColorItem1.Enabled = false;
            this.changeFontBackColorItem1.Glyph = ((System.Drawing.Image)(resources.GetObject("changeFontBackColorItem1.Glyph")));
            this.changeFontBackColorItem1.Id = 19;
            this.changeFontBackColorItem1.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("changeFontBackColorItem1.LargeGlyph")));
            this.changeFontBackColorItem1.Name = "changeFontBackColorItem1";
            toolTipTitleItem10.Text = "Text Highlight Color";
            toolTipItem10.Text = "Make text look like it was marked with a highlighter pen.";
            superToolTip10.Items.Add(toolTipTitleItem10);
            superToolTip10.Items.Add(toolTipItem10);
            this.changeFontBackColorItem1.SuperTip = superToolTip10;
            // 
            // insertSymbolItem1
            // 
            this.insertSymbolItem1.Caption = "Symbol";
            this.insertSymbolItem1.Enabled = false;
            this.insertSymbolItem1.Glyph = ((System.Drawing.Image)(resources.GetObject("insertSymbolItem1.Glyph")));
            this.insertSymbolItem1.Id = 60;
            this.insertSymbolItem1.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("insertSymbolItem1.LargeGlyph")));
            this.insertSymbolItem1.Name = "insertSymbolItem1";
            toolTipTitleItem11.Text = "Symbol";
            toolTipItem11.Text = "Insert symbols that are not on your keyboard, such as copyright symbols, trademark symbols, paragraph marks and Unicode characters.";
            superToolTip11.Items.Add(toolTipTitleItem11);
            superToolTip11.Items.Add(toolTipItem11);
            this.insertSymbolItem1.SuperTip = superToolTip11;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.barDockControlTop.Appearance.Options.UseBackColor = true;
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(975, 29);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 231);
            this.barDockControlBottom.Size = new System.Drawing.Size(975, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 29);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 202);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(975, 29);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 202);
            // 
            // richEditBarControllerToolbar
            // 
            this.richEditBarControllerToolbar.BarItems.Add(this.changeFontNameItem1);
            this.richEditBarControllerToolbar.BarItems.Add(this.changeFontSizeItem1);
            this.richEditBarControllerToolbar.BarItems.Add(this.toggleFontBoldItem1);
            this.richEditBarControllerToolbar.BarItems.Add(this.toggleFontItalicItem1);
            this.richEditBarControllerToolbar.BarItems.Add(this.toggleFontUnderlineItem1);
            this.richEditBarControllerToolbar.BarItems.Add(this.toggleFontStrikeoutItem1);
            this.richEditBarControllerToolbar.BarItems.Add(this.toggleFontSuperscriptItem1);
            this.richEditBarControllerToolbar.BarItems.Add(this.toggleFontSubscriptItem1);
            this.richEditBarControllerToolbar.BarItems.Add(this.changeFontColorItem1);
            this.richEditBarControllerToolbar.BarItems.Add(this.changeFontBackColorItem1);
            this.richEditBarControllerToolbar.BarItems.Add(this.insertSymbolItem1);
            // 
            // panelAnswers
            // 
            this.panelAnswers.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelAnswers.Controls.Add(this.scrollableAnswers);
            this.panelAnswers.Controls.Add(this.panelNumericFooter);
            this.panelAnswers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelAnswers.Location = new System.Drawing.Point(0, 29);
            this.panelAnswers.Name = "panelAnswers";
            this.panelAnswers.Padding = new System.Windows.Forms.Padding(3);
            this.panelAnswers.Size = new System.Drawing.Size(975, 202);
            this.panelAnswers.TabIndex = 5;
            // 
            // panelNumericFooter
            // 
            this.panelNumericFooter.Controls.Add(this.radioNumericAnswerAll);
            this.panelNumericFooter.Controls.Add(this.radioNumericAnswerAny);
            this.panelNumericFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelNumericFooter.Location = new System.Drawing.Point(3, 145);
            this.panelNumericFooter.LookAndFeel.SkinName = "Office 2010 Black";
            this.panelNumericFooter.LookAndFeel.UseDefaultLookAndFeel = false;
            this.panelNumericFooter.Name = "panelNumericFooter";
            this.panelNumericFooter.Size = new System.Drawing.Size(969, 54);
            this.panelNumericFooter.TabIndex = 1;
            // 
            // radioNumericAnswerAll
            // 
            this.radioNumericAnswerAll.Location = new System.Drawing.Point(5, 30);
            this.radioNumericAnswerAll.Name = "radioNumericAnswerAll";
            this.radioNumericAnswerAll.Properties.AutoWidth = true;
            this.radioNumericAnswerAll.Properties.Caption = "Answer is correct if ALL of the above is true";
            this.radioNumericAnswerAll.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.radioNumericAnswerAll.Properties.RadioGroupIndex = 1;
            this.radioNumericAnswerAll.Size = new System.Drawing.Size(233, 19);
            this.radioNumericAnswerAll.TabIndex = 0;
            this.radioNumericAnswerAll.TabStop = false;
            // 
            // radioNumericAnswerAny
            // 
            this.radioNumericAnswerAny.Location = new System.Drawing.Point(5, 6);
            this.radioNumericAnswerAny.MenuManager = this.barToolbar;
            this.radioNumericAnswerAny.Name = "radioNumericAnswerAny";
            this.radioNumericAnswerAny.Properties.AutoWidth = true;
            this.radioNumericAnswerAny.Properties.Caption = "Answer is correct if ANY of the above is true";
            this.radioNumericAnswerAny.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.radioNumericAnswerAny.Properties.RadioGroupIndex = 1;
            this.radioNumericAnswerAny.Size = new System.Drawing.Size(236, 19);
            this.radioNumericAnswerAny.TabIndex = 0;
            this.radioNumericAnswerAny.TabStop = false;
            // 
            // AnswerTextControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelAnswers);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "AnswerTextControl";
            this.Size = new System.Drawing.Size(975, 231);
            ((System.ComponentModel.ISupportInitialize)(this.barToolbar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemFontEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemRichEditFontSizeEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.richEditBarControllerToolbar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelAnswers)).EndInit();
            this.panelAnswers.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelNumericFooter)).EndInit();
            this.panelNumericFooter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radioNumericAnswerAll.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioNumericAnswerAny.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.XtraScrollableControl scrollableAnswers;
        private DevExpress.XtraBars.BarManager barToolbar;
        private DevExpress.XtraRichEdit.UI.FontBar barFormatting;
        private DevExpress.XtraRichEdit.UI.ChangeFontNameItem changeFontNameItem1;
        private DevExpress.XtraEditors.Repository.RepositoryItemFontEdit repositoryItemFontEdit1;
        private DevExpress.XtraRichEdit.UI.ChangeFontSizeItem changeFontSizeItem1;
        private DevExpress.XtraRichEdit.Design.RepositoryItemRichEditFontSizeEdit repositoryItemRichEditFontSizeEdit1;
        private DevExpress.XtraRichEdit.UI.ToggleFontBoldItem toggleFontBoldItem1;
        private DevExpress.XtraRichEdit.UI.ToggleFontItalicItem toggleFontItalicItem1;
        private DevExpress.XtraRichEdit.UI.ToggleFontUnderlineItem toggleFontUnderlineItem1;
        private DevExpress.XtraRichEdit.UI.ToggleFontStrikeoutItem toggleFontStrikeoutItem1;
        private DevExpress.XtraRichEdit.UI.ToggleFontSuperscriptItem toggleFontSuperscriptItem1;
        private DevExpress.XtraRichEdit.UI.ToggleFontSubscriptItem toggleFontSubscriptItem1;
        private DevExpress.XtraRichEdit.UI.ChangeFontColorItem changeFontColorItem1;
        private DevExpress.XtraRichEdit.UI.ChangeFontBackColorItem changeFontBackColorItem1;
        private DevExpress.XtraRichEdit.UI.InsertSymbolItem insertSymbolItem1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraRichEdit.UI.RichEditBarController richEditBarControllerToolbar;
        private DevExpress.XtraEditors.PanelControl panelAnswers;
        private DevExpress.XtraEditors.PanelControl panelNumericFooter;
        private DevExpress.XtraEditors.CheckEdit radioNumericAnswerAll;
        private DevExpress.XtraEditors.CheckEdit radioNumericAnswerAny;
    }
}
