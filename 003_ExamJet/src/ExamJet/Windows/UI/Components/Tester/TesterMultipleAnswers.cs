/*
 * Shows one answer row in a test: a letter label, a radio-styled check box the student ticks, and
 * a read-only rich-text answer. Ticking raises MarkedAnswerChanged, and each text change resizes
 * the row to fit its content.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.Internal.PrintLayout;
using ExamJet.Domain.ExamJet.Quiz;

namespace ExamJet.Windows.UI.Components.Tester
{
    [ToolboxItem(false)]
    public partial class TesterMultipleAnswers : UserControl
    {
        public TesterMultipleAnswers()
        {
            InitializeComponent();
        }

        public Answer AnswerObject { get; set; }

        /// <summary>
        /// A stored flag that is independent of the student's tick.
        /// </summary>
        [Description("Answer is correct or not"),
        DefaultValue(false)]
        public bool IsCorrect { get; set; }

        [Description("Marked as correct by the student"),
        DefaultValue(false)]
        public bool MarkedAsCorrect
        {
            // Reads and writes the check box, so setting a new value also raises
            // MarkedAnswerChanged.
            get { return this.checkCorrect.Checked; }
            set { this.checkCorrect.Checked = value; }
        }

        [Description("Answer's order number")]
        public int OrderNo { get; set; }

        public string AnswerText
        {
            get { return this.textAnswer.RtfText; }
            // Takes and returns RTF, not plain text.
            set { this.textAnswer.RtfText = value; }
        }

        public string LetterText
        {
            get { return this.labelLetter.Text; }
            set { this.labelLetter.Text = value; }
        }

        private void checkCorrect_CheckedChanged(object sender, EventArgs e)
        {
            // The sender passed on is the check box, not this control.
            if (this.MarkedAnswerChanged != null)
                this.MarkedAnswerChanged(sender, e);
        }

        public event EventHandler MarkedAnswerChanged;

        private void textAnswer_TextChanged(object sender, EventArgs e)
        {
            // Reads a non-public view field by reflection to get the laid-out content height.
            FieldInfo fi = typeof(RichEditView).GetField("pageViewInfoGenerator",
                BindingFlags.Instance | BindingFlags.NonPublic);
            if (fi != null)
            {
                PageViewInfoGenerator generator = (PageViewInfoGenerator) fi.GetValue(this.textAnswer.ActiveView);
                // For example, a height of 30 gives 40, then the minimum raises it to 50; 80 gives
                // 90.
                this.Height = ((int) generator.TotalHeight) + 10;

                if (this.Height < 50)
                    this.Height = 50;
            }
            else
            {
                // Falls back to the minimum height when the field is not found.
                this.Height = 50;
            }
        }
    }
}
