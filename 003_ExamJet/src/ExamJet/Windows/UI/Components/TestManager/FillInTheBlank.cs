/*
 * A single answer row for a fill-in-the-blank question: a text editor flanked by add/delete and
 * move up/down buttons. It stores no list logic of its own; each button click and text change is
 * re-raised as a public event, so the hosting container does the adding, removing and reordering.
 * The container also toggles the buttons' availability through the boolean properties.
 */
using System;
using System.ComponentModel;

using System.Windows.Forms;

namespace ExamJet.Windows.UI.Components.TestManager {
    [ToolboxItem(false)]
    public partial class FillInTheBlank : UserControl {
        /// <summary>
        /// Each flag is kept apart from its button's Enabled, so the getter returns the last value
        /// assigned.
        /// </summary>
        private bool _moveUpEnabled;
        private bool _moveDownEnabled;
        private bool _addAnswerEnabled;
        private bool _deleteAnswerEnabled;

        public ExamJet.Domain.ExamJet.Quiz.Answer AnswerObject {
            get;
            set;
        }

        [Description("Answer's order number")]
        public int OrderNo { get; set; }


        /// <summary>
        /// Reads and writes the editor text directly, and writing it also raises AnswerTextChanged
        /// through textSimple_TextChanged.
        /// </summary>
        public string AnswerText {
            get {
                return textSimple.Text;
            }
            set {
                textSimple.Text = value;
            }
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
        /// The getter reads only panelAddDelete, while the setter also shows or hides the 4-pixel
        /// spacer beside it, so no empty gap is left when the buttons are hidden.
        /// </summary>
        public bool AddDeleteVisible {
            get {
                return panelAddDelete.Visible;
            }
            set {
                panelAddDelete.Visible = value;
                panelAddDeleteUpDownDelimiter.Visible = value;
            }
        }

        /// <summary>
        /// Comes straight from the editor's own modified flag; the control keeps no copy.
        /// </summary>
        public bool AnswerTextModified {
            get {
                return textSimple.IsModified;
            }
        }

        public FillInTheBlank() {
            InitializeComponent();

            // Replaces the designer width of 859, so the row's real width has to come from its
            // container.
            Width = 1;
        }


        #region Events 

        /// <summary>
        /// Each of these is raised with the inner button or editor as sender, not this control, so
        /// a handler that needs the row must capture it itself.
        /// </summary>
        public event EventHandler AddAnswer;
        public event EventHandler DeleteAnswer;
        public event EventHandler MoveDown;
        public event EventHandler MoveUp;

        public event EventHandler AnswerTextChanged;

        #endregion Events



        private void buttonAdd_Click(object sender, EventArgs e) {
            if (AddAnswer != null) {
                AddAnswer(sender, e);
            }
        }

        private void buttonDelete_Click(object sender, EventArgs e) {
            if (DeleteAnswer != null) {
                DeleteAnswer(sender, e);
            }
        }

        private void buttonDown_Click(object sender, EventArgs e) {
            if (MoveDown != null) {
                MoveDown(sender, e);
            }
        }

        private void buttonUp_Click(object sender, EventArgs e) {
            if (MoveUp != null) {
                MoveUp(sender, e);
            }
        }

        private void textSimple_TextChanged(object sender, EventArgs e) {
            if (AnswerTextChanged != null) {
                AnswerTextChanged(sender, e);
            }
        }

    }
}
