/*
 * Edits one numeric answer: a comparison picked from a combo box and one or two numbers. Property
 * setters write the controls while _settingValues is raised, so the change handlers they trigger
 * do not count as user edits. Changing the comparison shows or hides the second value, then runs
 * the shared change handler. That handler records user edits and raises AnswerTextChanged. The
 * four buttons only forward their clicks as events, and each *Enabled property stores its flag and
 * enables the matching button.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using ExamJet.Domain.Helpers;
using ExamJet.Domain.Shared.Enumerations;

namespace ExamJet.Windows.UI.Components.TestManager {
    [ToolboxItem(false)]
    public partial class Numeric : UserControl {
        private bool _moveUpEnabled;
        private bool _moveDownEnabled;
        private bool _addAnswerEnabled;
        private bool _deleteAnswerEnabled;
        private bool _answerTextModified;
        /// <summary>
        /// True only while a setter is writing a control. The handler runs synchronously inside
        /// that write, so it sees the flag and leaves _answerTextModified alone.
        /// </summary>
        private bool _settingValues;

        public ExamJet.Domain.ExamJet.Quiz.Answer AnswerObject {
            get;
            set;
        }

        [Description("Answer's order number")]
        public int OrderNo { get; set; }

        /// <summary>
        /// The list holds the NumberValues members in declared order, so the selected index is
        /// the member's value.
        /// </summary>
        public NumberValues NumberValueType {
            get {
                return (NumberValues)comboNumberValueType.SelectedIndex;
            }
            set {
                _settingValues = true;
                comboNumberValueType.SelectedIndex = (int)value;
                _settingValues = false;
            }
        }

        /// <summary>
        /// Null is written as 0. The second value is shown only for Between and NotBetween.
        /// </summary>
        public double? NumberValue1 {
            get {
                // Never yields null: the control's value is converted, so an empty answer reads
                // back as 0.
                return Convert.ToDouble(textNumberValue1.Value);
            }
            set {
                _settingValues = true;
                // A null value boxes to null, which Convert.ToDecimal turns into 0; for example
                // 2.5 becomes 2.5m.
                textNumberValue1.Value = Convert.ToDecimal(value);
                _settingValues = false;
            }
        }

        /// <summary>
        /// Keeps its value while hidden; readers must check NumberValueType to know whether it
        /// applies.
        /// </summary>
        public double? NumberValue2 {
            get {
                return Convert.ToDouble(textNumberValue2.Value);
            }
            set {
                _settingValues = true;
                textNumberValue2.Value = Convert.ToDecimal(value);
                _settingValues = false;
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
        /// True once the user changed the comparison or a value; setting them in code does not
        /// count as a user change.
        /// </summary>
        public bool AnswerTextModified {
            get {
                return _answerTextModified;
            }
        }

        public Numeric() {
            InitializeComponent();

            // Each member is listed by its GetStringValue text, in Enum.GetValues order. Index i
            // equals the member's value only while the members are numbered 0 upward without gaps.
            comboNumberValueType.Items.AddRange(Enum.GetValues(typeof(NumberValues)).Cast<NumberValues>()
                .Select(v => (object)v.GetStringValue()).ToArray());
            // Goes through the property setter, so this initial selection is not recorded as a
            // user change.
            NumberValueType = NumberValues.EqualTo;

            // Start at width 1 so only the hosting layout sets the real width.
            Width = 1;
        }


        #region Events 

        public event EventHandler AddAnswer;
        public event EventHandler DeleteAnswer;
        public event EventHandler MoveDown;
        public event EventHandler MoveUp;

        public event EventHandler AnswerTextChanged;

        #endregion Events



        /// <summary>
        /// The clicked button, not this control, is passed on as sender, so handlers must find the
        /// answer row another way.
        /// </summary>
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

        private void comboNumberValueType_SelectedIndexChanged(object sender, EventArgs e) {
            // Between and NotBetween need two bounds, so only they show "and" and the second
            // value; EqualTo, for example, hides both.
            var range = NumberValueType == NumberValues.Between || NumberValueType == NumberValues.NotBetween;
            labelAnd.Visible = range;
            textNumberValue2.Visible = range;
            // A change of comparison counts as an answer change, so it marks the answer modified
            // and raises AnswerTextChanged.
            numberValue_Changed(sender, e);
        }

        /// <summary>
        /// Raised on every change, including when the values are set in code.
        /// </summary>
        private void numberValue_Changed(object sender, EventArgs e) {
            // A setter's write keeps the flag as it was, but listeners are still notified below.
            if (!_settingValues) {
                _answerTextModified = true;
            }
            if (AnswerTextChanged != null) {
                AnswerTextChanged(sender, e);
            }
        }

    }
}
