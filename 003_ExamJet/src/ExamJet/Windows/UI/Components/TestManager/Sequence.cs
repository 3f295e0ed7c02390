/*
 * Wraps one answer of an ordered sequence as a row: a rich-text editor for the answer, an
 * order-number text box, and up, down, add and delete buttons. Properties move the answer in and
 * out as RTF or plain text, and boolean setters switch the buttons on or off. Each button click
 * and each editor focus or text event is passed on as this control's own event with the inner
 * control as sender, so the host carries out reordering, adding and deleting.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using ExamJet.Domain.ExamJet.Quiz;
using ExamJet.Domain.Helpers;

namespace ExamJet.Windows.UI.Components.TestManager
{
    [ToolboxItem(false)]
    public partial class Sequence : UserControl
    {
        public Sequence()
        {
            InitializeComponent();

            // The height is fixed at 70 after the designer layout runs, and a width of 1 means the
            // host must size the control before it is usable.
            Width = 1;
            Height = 70;
        }


        public Answer AnswerObject { get; set; }

        [Description("Answer's order number")]
        public int OrderNo { get; set; }


        /// <summary>
        /// Reads and writes the whole editor document as RTF, so formatting is kept; setting it
        /// replaces the entire content.
        /// </summary>
        public string AnswerText
        {
            get { return textAdvanced.RtfText; }
            set { textAdvanced.RtfText = value; }
        }

        /// <summary>
        /// Converted on every read from the current RTF, so it always reflects unsaved edits;
        /// read-only.
        /// </summary>
        public string SimpleText
        {
            get { return DomainHelpers.ConvertRtfToText(textAdvanced.RtfText); }
        }

        public string TextOrderNo
        {
            get { return textOrderNo.Text; }
            set { textOrderNo.Text = value; }
        }

        private bool _moveUpEnabled;
        /// <summary>
        /// The backing field keeps the last assigned value and the setter mirrors it into the
        /// button's Enabled state; the next three flags follow the same pattern.
        /// </summary>
        public bool MoveUpEnabled
        {
            get { return _moveUpEnabled; }
            set
            {
                _moveUpEnabled = value;
                buttonUp.Enabled = _moveUpEnabled;
            }
        }

        private bool _moveDownEnabled;
        public bool MoveDownEnabled
        {
            get { return _moveDownEnabled; }
            set
            {
                _moveDownEnabled = value;
                buttonDown.Enabled = _moveDownEnabled;
            }
        }

        private bool _addAnswerEnabled;
        public bool AddAnswerEnabled
        {
            get { return _addAnswerEnabled; }
            set
            {
                _addAnswerEnabled = value;
                buttonAdd.Enabled = _addAnswerEnabled;
            }
        }

        private bool _deleteAnswerEnabled;
        public bool DeleteAnswerEnabled
        {
            get { return _deleteAnswerEnabled; }
            set
            {
                _deleteAnswerEnabled = value;
                buttonDelete.Enabled = _deleteAnswerEnabled;
            }
        }

        /// <summary>
        /// The delimiter is hidden together with the add/delete panel so no gap remains, but the
        /// getter checks only the panel.
        /// </summary>
        public bool AddDeleteVisible
        {
            get
            {
                return panelAddDelete.Visible;
            }
            set
            {
                panelAddDelete.Visible = value;
                panelAddDeleteUpDownDelimiter.Visible = value;
            }
        }

        public bool AnswerTextModified
        {
            get
            {
                return textAdvanced.Modified;
            }
        }

        public event EventHandler AddAnswer;


        /// <summary>
        /// The sender passed on is the button or editor, not this Sequence, so handlers cannot use
        /// it to find the row; when nothing is subscribed, the click is ignored.
        /// </summary>
        private void buttonAdd_Click(object sender, EventArgs e)
        {
            if (AddAnswer != null)
                AddAnswer(sender, e);
        }

        public event EventHandler DeleteAnswer;

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            if (DeleteAnswer != null)
                DeleteAnswer(sender, e);
        }

        public event EventHandler TextEnter;

        private void textAdvanced_Enter(object sender, EventArgs e)
        {
            if (TextEnter != null)
                TextEnter(sender, e);
        }

        public event EventHandler TextLeave;

        private void textAdvanced_Leave(object sender, EventArgs e)
        {
            if (TextLeave != null)
                TextLeave(sender, e);
        }

        public event EventHandler MoveDown;

        private void buttonDown_Click(object sender, EventArgs e)
        {
            if (MoveDown != null)
                MoveDown(sender, e);
        }

        public event EventHandler MoveUp;

        private void buttonUp_Click(object sender, EventArgs e)
        {
            if (MoveUp != null)
                MoveUp(sender, e);
        }

        public event EventHandler AnswerTextChanged;

        private void textAdvanced_TextChanged(object sender, EventArgs e)
        {
            if (AnswerTextChanged != null)
                AnswerTextChanged(sender, e);
        }
    }
}
