/*
 * Shows one answer of an ordering question as an order label, down and up buttons, and a read-only
 * rich text box. Callers fill in the answer, its RTF text and label, and set flags that enable
 * each button. Button clicks are passed on as MoveDown and MoveUp events, so the subscriber does
 * any reordering. Each text change resizes the control to fit the laid-out text.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraRichEdit.Internal.PrintLayout;
using ExamJet.Domain.ExamJet.Quiz;

namespace ExamJet.Windows.UI.Components.Tester
{
    [ToolboxItem(false)]
    public partial class TesterSequence : UserControl
    {
        #region Private variables

        private bool _moveUpEnabled;
        private bool _moveDownEnabled;

        #endregion

        public TesterSequence()
        {
            InitializeComponent();
        }

        #region Public variables

        public Answer AnswerObject { get; set; }
        public int OrderNo { get; set; }
        public int AnsweredOrderNo { get; set; }
        public string AnswerText
        {
            get { return textAnswer.RtfText; }
            set { textAnswer.RtfText = value; }
        }

        public string TextOrderNo
        {
            get { return labelOrderNo.Text; }
            set { labelOrderNo.Text = value; }
        }

        /// <summary>
        /// The setter keeps the stored flag and the up button's enabled state in step.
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

        public bool MoveDownEnabled
        {
            get { return _moveDownEnabled; }
            set
            {
                _moveDownEnabled = value;
                buttonDown.Enabled = _moveDownEnabled;
            }
        }

        #endregion

        #region Events

        public event EventHandler MoveDown;
        public event EventHandler MoveUp;

        #endregion

        // Событие применяется для того, чтобы подогнать размер компонента к содержимому
        private void textAnswer_TextChanged(object sender, EventArgs e)
        {

            // Reads the view's non-public layout generator through reflection to learn the
            // laid-out text height; if the field is not found, the height falls back to 50.
            FieldInfo field = typeof(DevExpress.XtraRichEdit.RichEditView).GetField("pageViewInfoGenerator", BindingFlags.NonPublic | BindingFlags.Instance);
            if (field != null)
            {
                PageViewInfoGenerator generator = (PageViewInfoGenerator)field.GetValue(textAnswer.ActiveView);
                // The height is the content height truncated plus 10, with 50 as the minimum. For
                // example, 37.4 gives 47, which is raised to 50, and 120 gives 130.
                Height = (int)generator.TotalHeight + 10;
                if (Height < 50)
                    Height = 50;
            }
            else
            {
                Height = 50;
            }

        }

        #region Событие нажатия на кнопки перемещения

        private void buttonDown_Click(object sender, EventArgs e)
        {
            // The sender passed on is the clicked button, not this control, and a click with no
            // subscriber does nothing.
            if (MoveDown != null)
                MoveDown(sender, e);
        }

        private void buttonUp_Click(object sender, EventArgs e)
        {
            if (MoveUp != null)
                MoveUp(sender, e);
        }

        #endregion

    }
}
