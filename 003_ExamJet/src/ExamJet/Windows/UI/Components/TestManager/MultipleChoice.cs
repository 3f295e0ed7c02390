using System;
using System.Drawing.Design;
using System.Windows.Forms;
using ExamJet.Domain;
using ExamJet.Domain.Helpers;
using ExamJet.Domain.ExamJet.Quiz;
using System.ComponentModel;

namespace ExamJet.Windows.UI.Components.TestManager {
    /// <summary>
    /// Multiple choice question component
    /// </summary>
    [ToolboxItem(false)]
    public partial class MultipleChoice : UserControl {

        #region Instance Properties

        private bool _moveUpEnabled = false;
        private bool _moveDownEnabled = false;
        private bool _addAnswerEnabled = false;
        private bool _deleteAnswerEnabled = false;

        public Answer AnswerObject { get; set; }

        [Description("Shows answer is correct or not")]
        [DefaultValue(false)]
        public bool IsCorrect {
            // Reads and writes the check box directly, so there is no separate state to keep in
            // sync with the radio image.
            get { return this.checkCorrect.Checked; }
            set { this.checkCorrect.Checked = value; }
        }

        [Description("Answer's order number")]
        public int OrderNo { get; set; }

        /// <summary>
        /// Answer Text
        /// </summary>
        public string AnswerText {
            // Text is exchanged as RTF, not plain text; callers store and restore the formatted
            // form.
            get { return this.textAdvanced.RtfText; }
            set { this.textAdvanced.RtfText = value; }
        }

        /// <summary>
        /// Simplified and clear text without any format tags.
        /// </summary>
        public string SimpleText {
            get {
                // Converts the current RTF on every read, so the cost grows with the formatting
                // and the result is never cached.
                return ExamJet.Domain.Helpers.DomainHelpers.ConvertRtfToText(this.textAdvanced.RtfText);
            }
        }

        /// <summary>
        /// Each of these four flags keeps its backing field and the matching button's Enabled state
        /// equal; set the property rather than the button so the getter stays accurate.
        /// </summary>
        public bool MoveUpEnabled {
            get { return this._moveUpEnabled; }
            set {
                this._moveUpEnabled = value;
                this.buttonUp.Enabled = this._moveUpEnabled;
            }
        }

        public bool MoveDownEnabled {
            get { return this._moveDownEnabled; }
            set {
                this._moveDownEnabled = value;
                this.buttonDown.Enabled = this._moveDownEnabled;
            }
        }

        public bool AddAnswerEnabled {
            get { return this._addAnswerEnabled; }
            set {
                this._addAnswerEnabled = value;
                this.buttonAdd.Enabled = this._addAnswerEnabled;
            }
        }

        public bool DeleteAnswerEnabled {
            get { return this._deleteAnswerEnabled; }
            set {
                this._deleteAnswerEnabled = value;
                this.buttonDelete.Enabled = this._deleteAnswerEnabled;
            }
        }

        /// <summary>
        /// Hides the delimiter together with the add/delete panel so the right-docked up/down panel
        /// does not leave a stray gap.
        /// </summary>
        public bool AddDeleteVisible {
            get { return this.panelAddDelete.Visible; }
            set {
                this.panelAddDelete.Visible = value;
                this.panelAddDeleteUpDownDelimiter.Visible = value;
            }
        }
        #endregion

        #region Component Events

        /// <summary>
        /// Fires when user clicks to add new answer
        /// </summary>
        public event EventHandler AddAnswer;

        /// <summary>
        /// Fires when user clicks to delete an answer
        /// </summary>
        public event EventHandler DeleteAnswer;

        /// <summary>
        /// Fires when user clics to move down the answer
        /// </summary>
        public event EventHandler MoveDown;

        /// <summary>
        /// Fires when user clics to move up the answer
        /// </summary>
        public event EventHandler MoveUp;

        /// <summary>
        /// Fires when user selects the correct answer
        /// </summary>
        public event EventHandler CorrectAnswerChanged;

        /// <summary>
        /// Fires when user enters in a field
        /// </summary>
        public event EventHandler TextEnter;

        /// <summary>
        /// Fires when user leaves a field
        /// </summary>
        public event EventHandler TextLeave;

        /// <summary>
        /// Fires when Answer text is changed
        /// </summary>
        public event EventHandler AnswerTextChanged;

        /// <summary>
        /// Fires when a new item in the question is checked/unchecked
        /// </summary>
        /// <remarks>
        /// Checking a new item automatically unchecks the previoes one
        /// so hook up this event and uncheck the other check boxes in all MultipleChoice items.
        /// </remarks>
        public event EventHandler CheckedAnswerChanged;

        #endregion

        #region Constructor
        public MultipleChoice()
            : base() {
            // Designer sizes are replaced right after InitializeComponent: width 1 leaves the
            // hosting editor to stretch the row, and height 70 overrides the designed 50.
            InitializeComponent();
            this.Width = 1;
            this.Height = 70;
        }

        #endregion

        #region Hook up events
        /// <summary>
        /// Handlers receive the clicked button as sender, not this row; a host that needs the row
        /// must capture it when subscribing.
        /// </summary>
        private void buttonAdd_Click(object sender, EventArgs e) {
            if (this.AddAnswer != null) AddAnswer(sender, e);
        }

        private void buttonDelete_Click(object sender, EventArgs e) {
            if (this.DeleteAnswer != null) DeleteAnswer(sender, e);
        }

        /// <summary>
        /// Raised on Click, not CheckedChanged, so this fires only for a user click; setting
        /// IsCorrect from code does not raise it.
        /// </summary>
        private void checkCorrect_Click(object sender, EventArgs e) {
            if (this.CorrectAnswerChanged != null) CorrectAnswerChanged(sender, e);
        }

        private void textAdvanced_Enter(object sender, EventArgs e) {
            if (this.TextEnter != null) TextEnter(sender, e);
        }

        private void textAdvanced_Leave(object sender, EventArgs e) {
            if (this.TextLeave != null) TextLeave(sender, e);
        }

        private void buttonDown_Click(object sender, EventArgs e) {
            if (this.MoveDown != null) MoveDown(sender, e);
        }

        private void buttonUp_Click(object sender, EventArgs e) {
            if (this.MoveUp != null) MoveUp(sender, e);
        }

        #endregion

        /// <summary>
        /// Whether text was modified or not
        /// </summary>
        public bool AnswerTextModified {
            // Reports the editor's own Modified flag, which this control never resets; a caller
            // that needs a fresh baseline has to manage that itself.
            get { return this.textAdvanced.Modified; }
        }

        /// <summary>
        /// Fires for every edit, including text assigned through AnswerText.
        /// </summary>
        private void textAdvanced_TextChanged(object sender, EventArgs e) {
            if (this.AnswerTextChanged != null) 
                AnswerTextChanged(sender, e);
        }

        /// <summary>
        /// Raised on every Checked change, including changes made through IsCorrect. A handler that
        /// unchecks the other rows will re-enter this for each row it changes.
        /// </summary>
        private void checkCorrect_CheckedChanged(object sender, EventArgs e) {
            if (this.CheckedAnswerChanged != null) CheckedAnswerChanged(sender, e);
        }

    }
}
