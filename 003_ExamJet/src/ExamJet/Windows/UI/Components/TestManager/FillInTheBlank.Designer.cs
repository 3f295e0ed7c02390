namespace ExamJet.Windows.UI.Components.TestManager
{
    partial class FillInTheBlank
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FillInTheBlank));
            this.images16 = new DevExpress.Utils.ImageCollection(this.components);
            this.panelAddDelete = new DevExpress.XtraEditors.PanelControl();
            this.buttonDelete = new DevExpress.XtraEditors.SimpleButton();
            this.buttonAdd = new DevExpress.XtraEditors.SimpleButton();
            this.panelUpDown = new DevExpress.XtraEditors.PanelControl();
            this.buttonDown = new DevExpress.XtraEditors.SimpleButton();
            this.buttonUp = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.panelAdvancedText = new DevExpress.XtraEditors.PanelControl();
            this.textSimple = new DevExpress.XtraEditors.TextEdit();
            this.panelAddDeleteUpDownDelimiter = new DevExpress.XtraEditors.PanelControl();
            this.panelTextAddDeleteDelimiter = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.images16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelAddDelete)).BeginInit();
            this.panelAddDelete.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelUpDown)).BeginInit();
            this.panelUpDown.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelAdvancedText)).BeginInit();
            this.panelAdvancedText.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textSimple.Properties)).BeginInit();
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
            this.panelAddDelete.Size = new System.Drawing.Size(63, 36);
            this.panelAddDelete.TabIndex = 9;
            // 
            // buttonDelete
            // 
            this.buttonDelete.AllowFocus = false;
            this.buttonDelete.ImageIndex = 4;
            this.buttonDelete.ImageList = this.images16;
            this.buttonDelete.Location = new System.Drawing.Point(35, 6);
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
            this.buttonAdd.Location = new System.Drawing.Point(5, 6);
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
            this.panelUpDown.Size = new System.Drawing.Size(65, 36);
            this.panelUpDown.TabIndex = 10;
            // 
            // buttonDown
            // 
            this.buttonDown.AllowFocus = false;
            this.buttonDown.ImageIndex = 0;
            this.buttonDown.ImageList = this.images16;
            this.buttonDown.Location = new System.Drawing.Point(5, 6);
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
            this.buttonUp.Location = new System.Drawing.Point(35, 6);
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
            this.panelControl1.Size = new System.Drawing.Size(39, 36);
            this.panelControl1.TabIndex = 12;
            this.panelControl1.Visible = false;
            // 
            // panelAdvancedText
            // 
            this.panelAdvancedText.Controls.Add(this.textSimple);
            this.panelAdvancedText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelAdvancedText.Location = new System.Drawing.Point(39, 2);
            this.panelAdvancedText.Name = "panelAdvancedText";
            this.panelAdvancedText.Padding = new System.Windows.Forms.Padding(5);
            this.panelAdvancedText.Size = new System.Drawing.Size(684, 36);
            this.panelAdvancedText.TabIndex = 0;
            // 
            // textSimple
            // 
            this.textSimple.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textSimple.Location = new System.Drawing.Point(7, 7);
            this.textSimple.Name = "textSimple";
            this.textSimple.Size = new System.Drawing.Size(670, 20);
            this.textSimple.TabIndex = 0;
            this.textSimple.TextChanged += new System.EventHandler(this.textSimple_TextChanged);
            // 
            // panelAddDeleteUpDownDelimiter
            // 
            this.panelAddDeleteUpDownDelimiter.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelAddDeleteUpDownDelimiter.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelAddDeleteUpDownDelimiter.Location = new System.Drawing.Point(790, 2);
            this.panelAddDeleteUpDownDelimiter.Name = "panelAddDeleteUpDownDelimiter";
            this.panelAddDeleteUpDownDelimiter.Size = new System.Drawing.Size(4, 36);
            this.panelAddDeleteUpDownDelimiter.TabIndex = 2;
            // 
            // panelTextAddDeleteDelimiter
            // 
            this.panelTextAddDeleteDelimiter.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelTextAddDeleteDelimiter.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelTextAddDeleteDelimiter.Location = new System.Drawing.Point(723, 2);
            this.panelTextAddDeleteDelimiter.Name = "panelTextAddDeleteDelimiter";
            this.panelTextAddDeleteDelimiter.Size = new System.Drawing.Size(4, 36);
            this.panelTextAddDeleteDelimiter.TabIndex = 1;
            // 
            // FillInTheBlank
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelAdvancedText);
            this.Controls.Add(this.panelTextAddDeleteDelimiter);
            this.Controls.Add(this.panelAddDelete);
            this.Controls.Add(this.panelAddDeleteUpDownDelimiter);
            this.Controls.Add(this.panelUpDown);
            this.Controls.Add(this.panelControl1);
            this.Name = "FillInTheBlank";
            this.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.Size = new System.Drawing.Size(859, 40);
            ((System.ComponentModel.ISupportInitialize)(this.images16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelAddDelete)).EndInit();
            this.panelAddDelete.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelUpDown)).EndInit();
            this.panelUpDown.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelAdvancedText)).EndInit();
            this.panelAdvancedText.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textSimple.Properties)).EndInit();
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
        private DevExpress.XtraEditors.PanelControl panelAdvancedText;
        private DevExpress.XtraEditors.PanelControl panelAddDeleteUpDownDelimiter;
        private DevExpress.XtraEditors.PanelControl panelTextAddDeleteDelimiter;
        private DevExpress.XtraEditors.TextEdit textSimple;
    }
}
