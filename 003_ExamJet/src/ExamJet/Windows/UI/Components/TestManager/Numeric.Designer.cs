namespace ExamJet.Windows.UI.Components.TestManager
{
    partial class Numeric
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Numeric));
            this.images16 = new DevExpress.Utils.ImageCollection();
            this.panelAddDelete = new DevExpress.XtraEditors.PanelControl();
            this.buttonDelete = new DevExpress.XtraEditors.SimpleButton();
            this.buttonAdd = new DevExpress.XtraEditors.SimpleButton();
            this.panelUpDown = new DevExpress.XtraEditors.PanelControl();
            this.buttonDown = new DevExpress.XtraEditors.SimpleButton();
            this.buttonUp = new DevExpress.XtraEditors.SimpleButton();
            this.panelAdvancedText = new DevExpress.XtraEditors.PanelControl();
            this.comboNumberValueType = new System.Windows.Forms.ComboBox();
            this.textNumberValue1 = new DevExpress.XtraEditors.SpinEdit();
            this.labelAnd = new DevExpress.XtraEditors.LabelControl();
            this.textNumberValue2 = new DevExpress.XtraEditors.SpinEdit();
            this.panelAddDeleteUpDownDelimiter = new DevExpress.XtraEditors.PanelControl();
            this.panelTextAddDeleteDelimiter = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.images16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelAddDelete)).BeginInit();
            this.panelAddDelete.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelUpDown)).BeginInit();
            this.panelUpDown.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelAdvancedText)).BeginInit();
            this.panelAdvancedText.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textNumberValue1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textNumberValue2.Properties)).BeginInit();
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
            // panelAdvancedText
            // 
            this.panelAdvancedText.Controls.Add(this.textNumberValue2);
            this.panelAdvancedText.Controls.Add(this.labelAnd);
            this.panelAdvancedText.Controls.Add(this.textNumberValue1);
            this.panelAdvancedText.Controls.Add(this.comboNumberValueType);
            this.panelAdvancedText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelAdvancedText.Location = new System.Drawing.Point(0, 2);
            this.panelAdvancedText.Name = "panelAdvancedText";
            this.panelAdvancedText.Padding = new System.Windows.Forms.Padding(5);
            this.panelAdvancedText.Size = new System.Drawing.Size(723, 36);
            this.panelAdvancedText.TabIndex = 0;
            // 
            // comboNumberValueType
            // 
            this.comboNumberValueType.Dock = System.Windows.Forms.DockStyle.Left;
            this.comboNumberValueType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboNumberValueType.Location = new System.Drawing.Point(7, 7);
            this.comboNumberValueType.Name = "comboNumberValueType";
            this.comboNumberValueType.Size = new System.Drawing.Size(160, 21);
            this.comboNumberValueType.TabIndex = 0;
            this.comboNumberValueType.SelectedIndexChanged += new System.EventHandler(this.comboNumberValueType_SelectedIndexChanged);
            // 
            // textNumberValue1
            // 
            this.textNumberValue1.Dock = System.Windows.Forms.DockStyle.Left;
            this.textNumberValue1.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.textNumberValue1.Location = new System.Drawing.Point(167, 7);
            this.textNumberValue1.Name = "textNumberValue1";
            this.textNumberValue1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.textNumberValue1.Size = new System.Drawing.Size(129, 20);
            this.textNumberValue1.TabIndex = 1;
            this.textNumberValue1.ValueChanged += new System.EventHandler(this.numberValue_Changed);
            // 
            // labelAnd
            // 
            this.labelAnd.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelAnd.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelAnd.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelAnd.Location = new System.Drawing.Point(296, 7);
            this.labelAnd.Name = "labelAnd";
            this.labelAnd.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.labelAnd.Size = new System.Drawing.Size(40, 22);
            this.labelAnd.TabIndex = 2;
            this.labelAnd.Text = "and";
            this.labelAnd.Visible = false;
            // 
            // textNumberValue2
            // 
            this.textNumberValue2.Dock = System.Windows.Forms.DockStyle.Left;
            this.textNumberValue2.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.textNumberValue2.Location = new System.Drawing.Point(336, 7);
            this.textNumberValue2.Name = "textNumberValue2";
            this.textNumberValue2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.textNumberValue2.Size = new System.Drawing.Size(129, 20);
            this.textNumberValue2.TabIndex = 3;
            this.textNumberValue2.Visible = false;
            this.textNumberValue2.ValueChanged += new System.EventHandler(this.numberValue_Changed);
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
            // Numeric
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelAdvancedText);
            this.Controls.Add(this.panelTextAddDeleteDelimiter);
            this.Controls.Add(this.panelAddDelete);
            this.Controls.Add(this.panelAddDeleteUpDownDelimiter);
            this.Controls.Add(this.panelUpDown);
            this.Name = "Numeric";
            this.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.Size = new System.Drawing.Size(859, 40);
            ((System.ComponentModel.ISupportInitialize)(this.images16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelAddDelete)).EndInit();
            this.panelAddDelete.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelUpDown)).EndInit();
            this.panelUpDown.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelAdvancedText)).EndInit();
            this.panelAdvancedText.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textNumberValue1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textNumberValue2.Properties)).EndInit();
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
        private DevExpress.XtraEditors.PanelControl panelAdvancedText;
        private DevExpress.XtraEditors.PanelControl panelAddDeleteUpDownDelimiter;
        private DevExpress.XtraEditors.PanelControl panelTextAddDeleteDelimiter;
        private System.Windows.Forms.ComboBox comboNumberValueType;
        private DevExpress.XtraEditors.SpinEdit textNumberValue1;
        private DevExpress.XtraEditors.LabelControl labelAnd;
        private DevExpress.XtraEditors.SpinEdit textNumberValue2;
    }
}
