using DevExpress.XtraEditors.Controls;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ExamJet.Windows.UI.Components
{
    /// <summary>
    /// A search control which extends on DevExpress ButtonEdit control<br />
    /// Use this instead of a <i>mainForm.TxtSearch</i> control
    /// </summary>
    public class SearchControl : DevExpress.XtraEditors.ButtonEdit
    {
        #region Register DevExpress properties & events
        /// <summary>
        /// Create a new instance of <see cref="DevExpress.XtraEditors.ButtonEdit"/> which is using a clear button.
        /// </summary>
        public SearchControl()
        {
            InitializeComponent();
            // Apply empty on start up
            this.ApplyAppearanceOnEmpty(); 
            // The Delete kind added here is the one Search_ButtonClick checks for.
            this.Properties.Buttons.Add(new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete));  
            //Change null value prompt to "Search"
            this.Properties.NullValuePrompt = "Search";
            // Show null value prompt even if the editor has focus.
            this.Properties.NullValuePromptShowForEmptyValue = true;
            // Register events
            this.Properties.ButtonClick += Search_ButtonClick;
            this.EditValueChanged += Search_EditValueChanged;
        }
        #endregion

        #region Helpers
        #region Apply Appearance
        /// <summary>
        /// Sets this control appearance to default settings of empty
        /// </summary>
        private void ApplyAppearanceOnEmpty()
        {
            this.Properties.Appearance.ForeColor = System.Drawing.Color.Gray;
            // The new Font is built from the current appearance font, so each switch keeps the
            // family and size and changes only the style; the Font object it replaces is not
            // disposed.
            this.Properties.Appearance.Font = new System.Drawing.Font(this.Properties.Appearance.Font, System.Drawing.FontStyle.Italic);
            this.Properties.Appearance.Options.UseFont = true;
            this.Properties.Appearance.Options.UseForeColor = true;
        }

        /// <summary>
        /// Sets this control appearance to default settings of filled (NON-EMPTY) state
        /// </summary>
        private void ApplyAppearanceOnFilled()
        {
            // Together with the empty styling this is toggled on every EditValueChanged, not only
            // when the text crosses between empty and filled.
            this.Properties.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Properties.Appearance.Font = new System.Drawing.Font(this.Properties.Appearance.Font, System.Drawing.FontStyle.Regular);
            // Turning the Use options off makes the editor fall back to its default font and
            // colour, so the Regular style and ControlText colour set above act only as stored
            // values.
            this.Properties.Appearance.Options.UseFont = false;
            this.Properties.Appearance.Options.UseForeColor = false;
        }
        #endregion
        #endregion

        #region On Events
        /// <summary>
        /// Called when a control element is drawn
        /// </summary>
        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
        }
        /// <summary>
        /// Called when a button is clicked
        /// </summary>
        private void Search_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Only the predefined Delete button clears the text; any other button added to
            // Properties.Buttons is ignored here.
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
                this.Text = string.Empty;
        }
        /// <summary>
        /// Called when edit value is changed
        /// </summary>
        private void Search_EditValueChanged(object sender, EventArgs e)
        {
            // Text is used rather than EditValue, so a null EditValue also counts as empty;
            // clearing via the Delete button sets Text to an empty string, which raises this event
            // and restores the empty styling.
            if (this.Text.Length > 0)
            { 
                this.ApplyAppearanceOnFilled(); 
            }
            else
            {
                this.ApplyAppearanceOnEmpty();
            } 
        }
        #endregion 

        #region Dispose
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary> 
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param> 
        protected override void Dispose(bool disposing)
        {
            // components is null until InitializeComponent runs, hence the null check.
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
        #endregion
        
        #region Component Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
