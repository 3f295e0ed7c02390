/*
 * A single answer row for a test editor. A check box marks the answer correct, a rich-text box
 * holds its text, and add/delete and up/down buttons sit on the right. The control only relays:
 * each button click, focus change, text change and check change is re-raised as one of its own
 * events, so the owner does any reordering, adding or removing. The owner also sets the Enabled
 * properties to turn buttons on or off.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using ExamJet.Domain.ExamJet.Quiz;
using ExamJet.Domain.Helpers;

namespace ExamJet.Windows.UI.Components.TestManager {

    [ToolboxItem(false)]
    public partial class MultipleAnswers : UserControl {

        /// <summary>
        /// Each flag keeps the value last assigned, so the getter returns that value rather than
        /// the button's Enabled, which also reads false while a parent is disabled or hidden.
        /// </summary>
        private bool _moveUpEnabled;
        private bool _moveDownEnabled;
        private bool _addAnswerEnabled;
        private bool _deleteAnswerEnabled;

        /// <summary>
        /// Runs after InitializeComponent, so this 1 by 70 size replaces the designer's 859 by 50.
        /// </summary>
        public MultipleAnswers() {
            InitializeComponent();
            Width = 1;
            Height = 70;
        }

        /// <summary>
        /// Only stored here; it is not kept in step with the check box or the text.
        /// </summary>
        public Answer AnswerObject { get; set; }

        [System.ComponentModel.Description("Shows answer is correct or not")]
        [System.ComponentModel.DefaultValue(false)]
        public bool IsCorrect {
            // Reads and writes the check box directly, so a setter call that changes the value
            // raises CheckedAnswerChanged like a click does.
            get { return checkCorrect.Checked; }
            set { checkCorrect.Checked = value; }
        }

        [System.ComponentModel.Description("Answer's order number")]
        public int OrderNo { get; set; }

        /// <summary>
        /// Holds RTF markup, not plain text; SimpleText gives the plain form.
        /// </summary>
        public string AnswerText { 
            get { return textAdvanced.RtfText; } 
            set {	textAdvanced.RtfText = value; } 
        }

        public string SimpleText {
            // Converts the current RTF on every read; nothing is cached.
            get { return DomainHelpers.ConvertRtfToText(textAdvanced.RtfText); }
        }

        public bool MoveUpEnabled {
            get { return _moveUpEnabled; } 
            set { 
                _moveUpEnabled = value;
                buttonUp.Enabled = _moveUpEnabled;
            }
        }

        public bool MoveDownEnabled {
            get { return _moveDownEnabled; }
            set {
                _moveDownEnabled = value;
                buttonDown.Enabled = _moveDownEnabled;
            }
        }

        public bool AddAnswerEnabled {
            get { return _addAnswerEnabled; }
            set {
                _addAnswerEnabled = value;
                buttonAdd.Enabled = _addAnswerEnabled;
            }
        }

        public bool DeleteAnswerEnabled {
            get { return _deleteAnswerEnabled; }
            set {
                _deleteAnswerEnabled = value;
                buttonDelete.Enabled = _deleteAnswerEnabled;
            }
        }

        /// <summary>
        /// The 4-pixel delimiter is hidden along with the panel, so no empty gap is left before the
        /// up/down buttons.
        /// </summary>
        public bool AddDeleteVisible {
            get { return panelAddDelete.Visible; }
            set {
                panelAddDelete.Visible = value;
                panelAddDeleteUpDownDelimiter.Visible = value;
            }
        }

        /// <summary>
        /// Reports the editor's Modified flag; nothing in this class resets it.
        /// </summary>
        public bool AnswerTextModified {
            get { return textAdvanced.Modified; }
        }

        /// <summary>
        /// Each event is raised with the inner button, editor or check box as sender, not this
        /// control.
        /// </summary>
        public event EventHandler AddAnswer;
        public event EventHandler DeleteAnswer;
        public event EventHandler MoveDown;
        public event EventHandler MoveUp;
        public event EventHandler TextEnter;
        public event EventHandler TextLeave;
        public event EventHandler AnswerTextChanged;
        public event EventHandler CheckedAnswerChanged;

        /// <summary>
        /// The null check skips raising when nothing is subscribed; the handlers below follow the
        /// same pattern.
        /// </summary>
        private void buttonAdd_Click(object sender, EventArgs e) {
            if (AddAnswer != null) { AddAnswer(sender, e);}
        }

        private void buttonDelete_Click(object sender, EventArgs e) {
            if (DeleteAnswer != null) { DeleteAnswer(sender, e); }
        }

        private void textAdvanced_Enter(object sender, EventArgs e) {
            if (TextEnter != null) { TextEnter(sender, e); }
        }

        private void textAdvanced_Leave(object sender, EventArgs e) {
            if (TextLeave != null) { TextLeave(sender, e); }
        }

        private void buttonDown_Click(object sender, EventArgs e) {
            if (MoveDown != null) { MoveDown(sender, e); }
        }

        private void buttonUp_Click(object sender, EventArgs e) {
            if (MoveUp != null) { MoveUp(sender, e); }
        }

        private void textAdvanced_TextChanged(object sender, EventArgs e) {
            if (AnswerTextChanged != null) { AnswerTextChanged(sender, e); }
        }

        private void checkCorrect_CheckedChanged(object sender, EventArgs e) {
            if (CheckedAnswerChanged != null) { CheckedAnswerChanged(sender, e); }
        }

    }

}
