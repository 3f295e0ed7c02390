using System;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.Internal.PrintLayout;
using ExamJet.Domain.ExamJet.Quiz;

namespace ExamJet.Windows.UI.Components.Tester
{
    /// <summary>
    /// One answer of a single-choice question: a radio-style mark, the letter and the text.
    /// </summary>
    [ToolboxItem(false)]
    public partial class TesterMultipleChoice : UserControl
    {
        public TesterMultipleChoice()
        {
            InitializeComponent();
        }

        public Answer AnswerObject { get; set; }

        [Description("Marked as correct by the student"),
        DefaultValue(false)]
        public bool MarkedAsCorrect
        {
            get { return this.checkCorrect.Checked; }
            set { this.checkCorrect.Checked = value; }
        }

        [Description("Answer's order number")]
        public int OrderNo { get; set; }

        public string AnswerText
        {
            get { return this.textAnswer.RtfText; }
            // Assigning RTF fires TextChanged, which recomputes the row height.
            set { this.textAnswer.RtfText = value; }
        }

        public string LetterText
        {
            get { return this.labelLetter.Text; }
            set { this.labelLetter.Text = value; }
        }

        private void checkCorrect_Click(object sender, EventArgs e)
        {
            // Raised on Click, before the mark toggles, so a handler can clear every mark and the
            // clicked one still ends up marked. Setting MarkedAsCorrect from code does not raise it.
            if (this.MarkedAnswerChanged != null)
                this.MarkedAnswerChanged(sender, e);
        }

        public event EventHandler MarkedAnswerChanged;

        private void textAnswer_TextChanged(object sender, EventArgs e)
        {
            // The laid-out content height is read from a non-public field of the active view
            // through reflection, so the row can fit its answer text.
            FieldInfo fi = typeof(RichEditView).GetField("pageViewInfoGenerator",
                BindingFlags.Instance | BindingFlags.NonPublic);
            if (fi != null)
            {
                PageViewInfoGenerator generator = (PageViewInfoGenerator) fi.GetValue(this.textAnswer.ActiveView);
                // The row gets 10 pixels of margin and is never shorter than 50.
                this.Height = ((int) generator.TotalHeight) + 10;

                if (this.Height < 50)
                    this.Height = 50;
            }
            else
            {
                // If the field is not found, the row keeps a fixed height of 50.
                this.Height = 50;
            }
        }
    }
}
