/*
 * A row editor for one answer of a matching question, with a rich-text answer box on the left, a
 * single-line match box beside it, and add/delete and up/down buttons docked on the right. The
 * control keeps no answer list of its own. Every button click, focus change and text change is
 * re-raised as a public event, so the subscriber has to do any adding, deleting or reordering.
 * Content goes in and out through AnswerText (RTF) and AnswerTextMatch. Matching_Resize keeps the
 * answer box at half of the width left after the button strip.
 */
using System.Windows.Forms;
using System;
using System.ComponentModel;
using DevExpress.Utils;
using DevExpress.XtraRichEdit;
using DevExpress.XtraEditors;
using ExamJet.Domain.ExamJet.Quiz;
using ExamJet.Domain.Helpers;
namespace ExamJet.Windows.UI.Components.TestManager
{
    [System.ComponentModel.ToolboxItem(false)]
    public partial class MatchingChooseFromDropDown : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Backing fields for the four button flags. Each getter returns its field rather than the
        /// button's Enabled, so it reports the last value set through the property.
        /// </summary>
        private bool _moveUpEnabled;
        private bool _moveDownEnabled;
        private bool _addAnswerEnabled;
        private bool _deleteAnswerEnabled;

        public MatchingChooseFromDropDown()
        {
            
            InitializeComponent();
            // Setting Width and Height after InitializeComponent changes the designer size, which
            // raises Resize and runs Matching_Resize once.
            Width = 1;
            Height = 70;
        }

        /// <summary>
        /// Stored for the caller; nothing in this class reads it.
        /// </summary>
        public Answer AnswerObject { get; set; }

        #region public properties

        /// <summary>
        /// Only stored; nothing here reads it or keeps it in step with the row's position.
        /// </summary>
        [Description("Answer's order number")]
        public int OrderNo { get; set; }

        public string AnswerText
        {
            // Returns the whole RTF document. The setter replaces the editor's content with the
            // given RTF.
            get { return textAdvanced.RtfText; }
            set { textAdvanced.RtfText = value; }
        }

        public string SimpleText
        {
            // Converts the current RTF to plain text on every read; nothing is cached.
            get { return DomainHelpers.ConvertRtfToText(textAdvanced.RtfText); }
        }

        public string AnswerTextMatch
        {
            get { return textMatch.Text; }
            set { textMatch.Text = value; }
        }

        //Indicates whether "MoveUp" button is enabled
        public bool MoveUpEnabled
        {
            get { return _moveUpEnabled; }
            set
            {
                _moveUpEnabled = value;
                buttonUp.Enabled = _moveUpEnabled;
            }
        }

        //Indicates whether "MoveDown" button is enabled
        public bool MoveDownEnabled
        {
            get { return _moveDownEnabled; }
            set
            {
                _moveDownEnabled = value;
                buttonDown.Enabled = _moveDownEnabled;
            }
        }
        //Indicates whether "AddAnswer" button is enabled
        public bool AddAnswerEnabled
        {
            get { return _addAnswerEnabled; }
            set
            {
                _addAnswerEnabled = value;
                buttonAdd.Enabled = _addAnswerEnabled;
            }
        }
        //Indicates whether "DeleteAnswer" button is enabled
        public bool DeleteAnswerEnabled
        {
            get { return _deleteAnswerEnabled; }
            set
            {
                _deleteAnswerEnabled = value;
                buttonDelete.Enabled = _deleteAnswerEnabled;
            }
        }

        //Shows / hides Add - Delete buttons
        public bool AddDeleteVisible
        {
            // Control.Visible reads false while any parent is hidden, so this can return false
            // even after being set to true.
            get { return panelAddDelete.Visible; }
            set
            {
                panelAddDelete.Visible = value;
                // The 4-pixel delimiter is toggled with the buttons so that no empty gap is left
                // docked at the right.
                panelAddDeleteUpDownDelimiter.Visible = value;
            }
        }

        public bool AnswerTextModified
        {
            // Reads the editors' own modified flags; nothing in this class resets them.
            get { return textAdvanced.Modified; }
        }

        public bool MatchTextModified
        {
            get { return textMatch.IsModified; }
        }

        #endregion

        #region events


        /// <summary>
        /// Each handler below passes on the inner button or editor as sender, not this control, so
        /// subscribers that need the row must capture it themselves.
        /// </summary>
        public event EventHandler AddAnswer;
        public event EventHandler DeleteAnswer;
        public event EventHandler MoveDown;
        public event EventHandler MoveUp;

        public event EventHandler TextEnter;
        public event EventHandler TextLeave;
        public event EventHandler TextMatchEnter;
        public event EventHandler TextMatchLeave;

        public event EventHandler AnswerTextChanged;
        public event EventHandler MatchTextChanged;

        private void buttonAdd_Click(object sender, EventArgs e)
        {            
            if (AddAnswer != null)
                AddAnswer(sender, e);
        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            if (DeleteAnswer != null)
            {
                DeleteAnswer(sender, e);
            }
        }

        private void textAdvanced_Enter(object sender, EventArgs e)
        {
            if (TextEnter != null)
                TextEnter(sender, e);
        }

        private void textAdvanced_Leave(object sender, EventArgs e)
        {
            if (TextLeave != null)
                TextLeave(sender, e);
        }

        private void textMatch_Enter(object sender, EventArgs e)
        {
            if (TextMatchEnter != null)
                TextMatchEnter(sender, e);
        }

        private void textMatch_Leave(object sender, EventArgs e)
        {
            if (TextMatchLeave != null)
                TextMatchLeave(sender, e);
        }

        private void buttonDown_Click(object sender, EventArgs e)
        {
            if (MoveDown != null)
                MoveDown(sender, e);
        }

        private void buttonUp_Click(object sender, EventArgs e)
        {
            if (MoveUp != null)
                MoveUp(sender, e);
        }

        #endregion

        private void textAdvanced_TextChanged(object sender, EventArgs e)
        {
            if (AnswerTextChanged != null)
                AnswerTextChanged(sender, e);

        }

        private void textMatch_TextChanged(object sender, EventArgs e)
        {
            if (MatchTextChanged != null)
                MatchTextChanged(sender, e);
        }

        private void Matching_Resize(object sender, EventArgs e)
        {
            // With the designer sizes the strip is 63 + 65 + 4 + 4 = 136. The hidden panelControl1
            // is not counted.
            int buttonPanelsWidth = panelAddDelete.Width + panelUpDown.Width + panelTextAddDeleteDelimiter.Width + panelAddDeleteUpDownDelimiter.Width;
            int textWidth = Width - buttonPanelsWidth;
            // At a width of 859, textWidth is 723 and the answer panel gets 361 (integer
            // division). panelAnswerMatch is Fill-docked, so it takes whatever is left.
            panelAnswerText.Width = textWidth / 2;
        }
    }
}
