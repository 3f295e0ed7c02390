/*
 * A WinForms row control for editing one answer of a matching question. It holds a rich-text
 * answer editor and a separate match editor, plus add, delete, move-up and move-down buttons. Each
 * button click and each focus change of the two editors is passed on through one of the control's
 * own public events. The four enable flags are stored in fields and copied onto their buttons. On
 * resize, the answer panel gets half of the width left after the fixed side panels.
 */
namespace ExamJet.Windows.UI.Components.TestManager
{
    using ExamJet.Domain.ExamJet.Quiz;
    using ExamJet.Domain.Helpers;
    using DevExpress.XtraEditors;
    using System.ComponentModel;
    using System.Windows.Forms;

    [ToolboxItem(false)]
    public partial class MatchingDragAndDrop : UserControl
    {
        public MatchingDragAndDrop()
        {
            // The size is set after InitializeComponent, so these values replace any size it
            // assigned.
            this.InitializeComponent();
            this.Width = 1;
            this.Height = 70;
        }

        public Answer AnswerObject
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the Answer's order number.
        /// </summary>
        [Description("Answer's order number")]
        public int OrderNo
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the Answer's rich text.
        /// </summary>
        public string AnswerText
        {
            get
            {
                // Returns RTF markup rather than plain text; use SimpleText for a plain-text copy.
                return textAdvanced.RtfText;
            }

            set
            {
                textAdvanced.RtfText = value;
            }
        }

        public string SimpleText
        {

            get
            {
                // Converts the current RTF again on every read, so the result always reflects what
                // is in the editor now.
                return DomainHelpers.ConvertRtfToText(textAdvanced.RtfText);
            }
        }

        public string AnswerTextMatch
        {
            get
            {
                // This property reads and writes the match editor's plain Text, but
                // SimpleTextMatch converts its RtfText, so the two can use different forms of the
                // same content.
                return textMatch.Text;
            }

            set
            {
                textMatch.Text = value;
            }
        }

        public string SimpleTextMatch
        {
            get
            {
                return DomainHelpers.ConvertRtfToText(textMatch.RtfText);
            }
        }

        /// <summary>
        /// The getter returns this field, not the button's state, so the flag and the button agree
        /// only while changes go through the setter.
        /// </summary>
        private bool _moveUpEnabled;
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
        /// Showing or hiding the add/delete panel also shows or hides the delimiter next to it; the
        /// getter checks only the add/delete panel.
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

        /// <summary>
        /// Add answer event occurs.
        /// </summary>
        public event System.EventHandler AddAnswer;

        /// <summary>
        /// Delete answer event occurs.
        /// </summary>
        public event System.EventHandler DeleteAnswer;

        /// <summary>
        /// Move down event occurs.
        /// </summary>
        public event System.EventHandler MoveDown;

        /// <summary>
        /// Move up event occurs.
        /// </summary>
        public event System.EventHandler MoveUp;

        public event System.EventHandler TextEnter;

        public event System.EventHandler TextLeave;

        public event System.EventHandler TextMatchEnter;

        public event System.EventHandler TextMatchLeave;

        /// <summary>
        /// Add button click.
        /// </summary>
        private void buttonAdd_Click(object sender, System.EventArgs e)
        {
            // The clicked button is passed on as the sender, not this control, so handlers that
            // need the row must find it another way. When nothing is subscribed, the click is
            // ignored.
            if (this.AddAnswer != null)
            {
                this.AddAnswer(sender, e);
            }
        }

        /// <summary>
        /// Click event for the Delete Button
        /// </summary>
        private void buttonDelete_Click(object sender, System.EventArgs e)
        {
            if (this.DeleteAnswer != null)
            {
                this.DeleteAnswer(sender, e);
            }
        }

        private void textAdvanced_Enter(object sender, System.EventArgs e)
        {
            // Focus entering the rich-text editor is reported with the editor as the sender, in
            // the same way as the button events.
            if (this.TextEnter != null)
            {
                this.TextEnter(sender, e);
            }
        }

        private void textAdvanced_Leave(object sender, System.EventArgs e)
        {
            if (this.TextLeave != null)
            {
                this.TextLeave(sender, e);
            }
        }

        /// <summary>
        /// Match text enter.
        /// </summary>
        private void textMatch_Enter(object sender, System.EventArgs e)
        {
            // Focus on the match editor is reported through its own pair of events, separate from
            // the answer editor's events.
            if (this.TextMatchEnter != null)
            {
                this.TextMatchEnter(sender, e);
            }
        }

        private void textMatch_Leave(object sender, System.EventArgs e)
        {
            if (this.TextMatchLeave != null)
            {
                this.TextMatchLeave(sender, e);
            }
        }

        private void buttonDown_Click(object sender, System.EventArgs e)
        {
            if (this.MoveDown != null)
            {
                this.MoveDown(sender, e);
            }
        }

        private void buttonUp_Click(object sender, System.EventArgs e)
        {
            if (this.MoveUp != null)
            {
                this.MoveUp(sender, e);
            }
        }

        private void Matching_Resize(object sender, System.EventArgs e)
        {
            // The width left for text is what remains after both button panels and both
            // delimiters. Example: a Width of 700 with panels of 60, 60, 4 and 4 gives 572.
            var textWidth = this.Width - panelAddDelete.Width - panelUpDown.Width - panelTextAddDeleteDelimiter.Width - panelAddDeleteUpDownDelimiter.Width;
            // Integer division gives the answer panel half of that space, 286 in the example, and
            // rounds down when the value is odd.
            panelAnswerText.Width = textWidth / 2;
        }
    }
}
